/*
 * Abstract base for nodes in a lazily built tree view where each node builds its child list on
 * demand through the subclass GetChildren. Expanding calls LoadChildren, which fills Nodes and
 * gives each child a single placeholder through LateLoadChildren, so the expand glyph appears
 * without building grandchildren. A background preload can warm a node's data first, showing an
 * animated icon until it completes. RefreshDisplay and refreshChildren re-sync text, style, icon
 * and the visible child list with the data under one transaction, keeping the existing node
 * instances where they still match. The text and data searches walk the descendants given by
 * GetAllChildren and report paths to the control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;
using System.ComponentModel;
using Norrizo.Ralvivia.Multithreading;
using System.Drawing;
using System.Windows.Forms;
using TreeNode = System.Windows.Forms.TreeNode;

namespace Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid
{
  public abstract class TreeViewNode : ExtendedTreeViewNode, IDisposable
  {
    public static System.Drawing.FontFamily NodeFontFamily = new System.Drawing.FontFamily("Arial");

    //
    // Work
    //
    private static int clientBuildingTreeViewNodesThreshold = 100;

    /// <summary>
    /// Owning control, used for the tree view, preferences, icon keys, node sets and result
    /// reporting; the base constructor also takes its tree view.
    /// </summary>
    protected TreeViewAndGridControl treeViewAndGridControl;

    /// <summary>
    /// True once Nodes holds the real children rather than a placeholder; refreshChildren does
    /// nothing until it is set.
    /// </summary>
    protected bool isLoaded;
    /// <summary>
    /// Set by LateLoadChildren so the placeholder is built only once, and cleared by LoadChildren
    /// so a later late load can run again.
    /// </summary>
    protected bool isLateLoaded;

    /// <summary>
    /// isPreloaded is set only after a successful background preload; isPreloading is set while the
    /// worker runs, and both make PreloadChildren return early.
    /// </summary>
    protected bool isPreloaded;
    protected bool isPreloading;

    protected bool isDirty; // Éditions non sauvegardées

    /// <summary>
    /// A cut node is drawn with a strikeout font; new nodes take this flag from their parent when
    /// constructed.
    /// </summary>
    protected bool isCut;

    protected bool isBeingSelected;

    /// <summary>
    /// Logical parent passed at construction, which can differ from the WinForms Parent; root nodes
    /// have null here, and the ellipsis and path logic treat null as "is root".
    /// </summary>
    protected TreeViewNode parent;
    /// <summary>
    /// Last full child list from GetChildren, which can be longer than Nodes when the ellipsis node
    /// stands in for the children; refreshChildren replaces it with a new list.
    /// </summary>
    protected List<TreeViewNode> children; // Must not be readonly (see "refreshChildren")

    //

    private int currentIconNumber = 0;

    /// <summary>
    /// WinForms timer that cycles the loading icon while a preload runs; it is enabled in
    /// PreloadChildren and disabled when the worker completes.
    /// </summary>
    private System.Windows.Forms.Timer animationTimer;

    /// <summary>
    /// Build mode controls how much display work is done now: only Full sets the node font, while
    /// Light and ExtraLight leave it to the tree view's default.
    /// </summary>
    protected TreeViewNode(
      TreeViewAndGridControl treeViewAndGridControl,
      TreeViewNode parent,
      BuildMode buildMode)
      : base(treeViewAndGridControl.TreeView)
    {
      this.treeViewAndGridControl = treeViewAndGridControl;
      // The control is notified through this event each time a preload of this node succeeds.
      PreloadingDone += treeViewAndGridControl.treeNode_AfterPreload;

      children = new List<TreeViewNode>();

      isLoaded = false;
      isLateLoaded = false;

      isPreloaded = false;
      isDirty = false;

      this.parent = parent;

      if (this.treeViewAndGridControl == null)
      {
        throw new System.ArgumentNullException();
      }

      switch (buildMode)
      {
        case BuildMode.ExtraLight:
        case BuildMode.Light:
          break;
        case BuildMode.Full:
          NodeFont = FontManager.GetFont(NodeFontFamily.Name, treeViewAndGridControl.FontSize, System.Drawing.FontStyle.Regular);
          break;
      }

      animationTimer = new System.Windows.Forms.Timer();
      animationTimer.Interval = 100;
      animationTimer.Tick += new System.EventHandler(animationTimer_Tick);

      // A child of a cut node starts out cut, so a whole cut subtree is struck out without
      // visiting each node.
      isCut = parent != null && parent.isCut;
    }

    /// <summary>
    /// Shows frames 1 to 7 and then frame 0, one per tick; with the 100 ms interval a full cycle
    /// takes 800 ms, and currentIconNumber wraps modulo 8 so it stays within the switch cases.
    /// </summary>
    void animationTimer_Tick(object sender, System.EventArgs e)
    {
      string iconKey = "";      
      switch (currentIconNumber)
      {        
        case 0:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading01Key();
          break;
        case 1:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading02Key();          
          break;
        case 2:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading03Key();          
          break;
        case 3:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading04Key();
          break;
        case 4:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading05Key();
          break;
        case 5:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading06Key();
          break;
        case 6:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading07Key();
          break;
        case 7:
          iconKey = treeViewAndGridControl.TreeViewIconManager.GetLoading00Key();
          break;
      }
      // Both keys are set so the animation also shows while the node is selected.
      ImageKey = iconKey;
      SelectedImageKey = iconKey;
      currentIconNumber = (currentIconNumber + 1) % 8;
    }

    public abstract string DisplayName(BaseTransaction transaction);
    public abstract string IconKey(BaseTransaction transaction);
    public abstract System.Drawing.Icon Icon(BaseTransaction transaction);

    /// <summary>
    /// Default style uses the tree view's own colors and font, switched to strikeout when the node
    /// is cut; subclasses can override to give rule-driven styles.
    /// </summary>
    public virtual RuleSetProcessor.Style DisplayStyle(BaseTransaction transaction) 
    {
      RuleSetProcessor.Style ret = new RuleSetProcessor.Style();
      ret.BackColor = ExtendedTreeView.BackColor;
      ret.ForeColor = ExtendedTreeView.ForeColor;
      ret.Font = ExtendedTreeView.Font;
      if (isCut)
      {
        ret.Font = new System.Drawing.Font(ret.Font,System.Drawing.FontStyle.Strikeout);
      }
      return ret;
    }

    public TreeViewNode VirtualParent
    {
      get { return parent; }
    }

    public List<TreeViewNode> Children
    {
      get { return children; }
    }

    public bool IsLoaded
    {
      get { return isLoaded; }
    }

    public bool IsPreloaded
    {
      get { return isPreloaded; }
    }

    public bool IsDirty
    {
      get { return isDirty; }
    }

    public bool IsCut
    {
      get { return isCut; }
      set { isCut = value; }
    }

    /// <summary>
    /// True when any direct tree child is an EllipsisTreeViewNode, meaning the real children are
    /// hidden behind that single node.
    /// </summary>
    public bool IsEllipsed
    {
      get
      {
        foreach (TreeViewNode treeViewNode in Nodes)
        {
          if (treeViewNode is EllipsisTreeViewNode)
          {
            return true;
          }
        }
        return false;
      }
    }

    public TreeViewAndGridControl TreeViewAndGridControl
    {
      get { return treeViewAndGridControl; }
    }

    /// <summary>
    /// Uses ExtraLight and unsorted so the check builds as little as possible, yet it still builds
    /// the full child list just to count it.
    /// </summary>
    public virtual bool HasChildren(BaseTransaction transaction)
    {
      return GetChildren(BuildMode.ExtraLight, false, transaction).Count != 0;
    }

    /// <summary>
    /// Always stores the full, sorted child list in children, but for a non-root node over the
    /// threshold (for example 800 children with a threshold of 500 and ellipsing enabled) returns
    /// one ellipsis node in place of the 800.
    /// </summary>
    public List<TreeViewNode> GetEllipsedChildren(BaseTransaction transaction)
    {
      children = GetChildren(BuildMode.Full, true, transaction);
      if ((treeViewAndGridControl.Preferences.EllipseWhenTooManyNodes) &&
        (children.Count > treeViewAndGridControl.Preferences.EllipseTreeNodesTreshold) &&
        parent != null)
      {
        return new List<TreeViewNode> { new EllipsisTreeViewNode(treeViewAndGridControl, this, transaction) };
      }
      else
      {
        return children;
      }
    }

    /// <summary>
    /// Builds the children (possibly ellipsed) and puts them into Nodes.
    /// </summary>
    public void LoadChildren(BaseTransaction transaction)
    {
      LoadChildren(this.GetEllipsedChildren(transaction), transaction);
    }

    /// <summary>
    /// Loads the children of a preloaded node and expands it, without going through the icon
    /// store of the expand handler.
    /// </summary>
    public void FastExpand(BaseTransaction transaction)
    {
      LoadChildren(transaction);
      Expand();
    }

    //
    // TreeView nodes Preloading
    // Allows to load all children before finding them.
    // Does not need to create TreeViewNodes.
    //

    public event System.EventHandler PreloadingDone;

    /// <summary>
    /// Runs preloadChildren on a background worker and animates the loading icon meanwhile; a
    /// second call while preloading or after success is ignored.
    /// </summary>
    public void PreloadChildren()
    {
      if ((isPreloading) || (isPreloaded))
        return;

      animationTimer.Enabled = true;
      ExtendedBackgroundWorker preloader = new ExtendedBackgroundWorker(Text + ".PreloadChildren()");
      preloader.DoWork += new DoWorkEventHandler(preloadChildren_DoWork);
      preloader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(preloadChildren_WorkCompleted);
      preloader.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the worker thread with its own read transaction on the active connection's node set,
    /// since the caller's transaction is not available here.
    /// </summary>
    private void preloadChildren_DoWork(object sender, DoWorkEventArgs e)
    {
      isPreloading = true;
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.ActiveConnection.RuleSet.WritableNodeSet.NodeSet))
      {
        preloadChildren(transaction);
      }
    }

    /// <summary>
    /// Stops the animation and, on success, restores the node's real icon, marks it preloaded and
    /// raises PreloadingDone; on failure it shows the error icon and logs, leaving isPreloaded
    /// false so a later call can try again.
    /// </summary>
    private void preloadChildren_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      isPreloading = false;
      animationTimer.Enabled = false;
        
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
      {
        if (e.Error == null)
        {
          string imageKey = IconKey(transaction);
          ImageKey = imageKey;
          SelectedImageKey = imageKey;
          isPreloaded = true;
          if (PreloadingDone != null)
          {
            PreloadingDone(this, System.EventArgs.Empty);
          }
        }
        else
        {
          string imageKey = treeViewAndGridControl.TreeViewIconManager.GetErrorKey();
          ImageKey = imageKey;
          SelectedImageKey = imageKey;
          Log.CodeError("Preloading error", "Error while preloading children for node '" + this.ToString() + "'", treeViewAndGridControl.GetConnectionDetails());
        }
      }
    }

    /// <summary>
    /// Récupère le lien entre 2 noeuds et recherche les noeuds partant de ce lien
    /// </summary>
    /// <param name="nextEdge">Le lien prochainement affiché</param>
    /// <param name="buildMode">le mode de construction</param>
    /// <param name="sorted">un booléen qui vaut vrai si les noeuds sont à triés, faux dans le cas contraire</param>
    /// <param name="nextDataNodes">Les noeuds suivant "nextEdge"</param>
    /// <param name="transaction">la transaction</param>
    /// <returns>
    /// Une liste avec tous les noeuds d'arrivé de "nextEdge", triés si demandé.
    /// </returns>
    protected List<TreeViewNode> createChildrenNodes(SuperEdge nextEdge, BuildMode buildMode, bool sorted, List<Norrizo.Ralvivia.Data.Node> nextDataNodes, BaseTransaction transaction)
    {
      List<TreeViewNode> ret = new List<TreeViewNode>();

      // The progress form is used only when the list is large, the call is already on the
      // control's UI thread, the build is Full, and the node has not yet been loaded, so refreshes
      // and background builds run without it.
      if (nextDataNodes.Count > clientBuildingTreeViewNodesThreshold && !treeViewAndGridControl.InvokeRequired && buildMode == BuildMode.Full && !IsLoaded)
      {
        using (ProgressReporterForm progressForm = new ProgressReporterForm(this.treeViewAndGridControl.OwnerForm, string.Format(Resources.ClientBuildingTreeViewNodes, nextDataNodes.Count.ToString())))
        {
          int count = 0;
          // Above the threshold of 100 the divider is at least 5, so the modulo below never
          // divides by zero; with 250 nodes the divider is 12 and progress is reported at 12, 24,
          // 36 and so on, about every 5%.
          int divider = nextDataNodes.Count / 20; // Display a progression of 5%

          foreach (Norrizo.Ralvivia.Data.Node nextDataNode in nextDataNodes)
          {
            Norrizo.Ralvivia.Data.Node arrow = nextDataNode;
            // Each data node is converted to its writable-node-set form before the vertex node is
            // created for it.
            Norrizo.Ralvivia.WritableNodeSet.Node arrow2 = treeViewAndGridControl.WritableNodeSet.Convert(arrow);
            VertexTreeViewNode vertexTreeViewNode = new VertexTreeViewNode(
              treeViewAndGridControl,
              this,
              nextEdge.NextVertex,
              arrow2,
              nextEdge,
              buildMode,
              transaction);
            ret.Add(vertexTreeViewNode);

            count++;
            if (count % divider == 0)
            {
              progressForm.ReportProgress(100 * count / nextDataNodes.Count);
            }
          }
          // A getter sorter on the edge takes priority; without one, alphabetical sorting is
          // applied only when the edge is not ranked, so ranked edges keep the order of
          // nextDataNodes.
          if (sorted)
          {
            if (nextEdge.DataTypeGetterSorter != null)
            {
              progressForm.ReportInfo(Resources.ClientSortingTreeViewNodes);
              ret.Sort(new GetterExpressionComparer(nextEdge.DataTypeGetterSorter, treeViewAndGridControl.WRoleNode, transaction));
            }
            else if (!nextEdge.IsNodeRanked(transaction))
            {
              progressForm.ReportInfo(Resources.ClientSortingTreeViewNodes);
              ret.Sort(new SmartAlphabeticalComparer());
            }
          }
        }
      }
      else
      {
        // Same construction and sorting as above, without progress reporting.
        foreach (Norrizo.Ralvivia.Data.Node nextDataNode in nextDataNodes)
        {
          Norrizo.Ralvivia.Data.Node arrow = nextDataNode;
          Norrizo.Ralvivia.WritableNodeSet.Node arrow2 = treeViewAndGridControl.WritableNodeSet.Convert(arrow);
          VertexTreeViewNode vertexTreeViewNode = new VertexTreeViewNode(
            treeViewAndGridControl,
            this,
            nextEdge.NextVertex,
            arrow2,
            nextEdge,
            buildMode,
            transaction);
          ret.Add(vertexTreeViewNode);
        }
        if (sorted)
        {
          if (nextEdge.DataTypeGetterSorter != null)
          {
            ret.Sort(new GetterExpressionComparer(nextEdge.DataTypeGetterSorter, treeViewAndGridControl.WRoleNode, transaction));
          }
          else if (!nextEdge.IsNodeRanked(transaction))
          {
            ret.Sort(new SmartAlphabeticalComparer());
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Replaces all tree children with the given list inside BeginUpdate/EndUpdate so the tree
    /// repaints once; the finally ensures EndUpdate runs even if a child's late load throws, after
    /// which isLoaded is left unchanged.
    /// </summary>
    public virtual void LoadChildren(List<TreeViewNode> children, BaseTransaction transaction)
    {
      try
      {
        treeViewAndGridControl.TreeView.BeginUpdate();
        Nodes.Clear();
        foreach (TreeViewNode child in children)
        {
          // insert also late-loads each child, so every child gets a placeholder if it has
          // children of its own.
          insert(child, transaction);
        }
        isLoaded = true;
        isLateLoaded = false;
      }
      finally
      {
        treeViewAndGridControl.TreeView.EndUpdate();
      }
    }

    /// <summary>
    /// Base implementation has no children; subclasses return their real child nodes built in the
    /// given mode.
    /// </summary>
    public virtual List<TreeViewNode> GetChildren(BuildMode buildMode, bool sorted, BaseTransaction transaction)
    {
      return new List<TreeViewNode>(); // Virtual
    }

    public List<TreeViewNode> GetChildren(BaseTransaction transaction)
    {
      return GetChildren(BuildMode.Full, true, transaction);
    }

    protected virtual void preloadChildren(BaseTransaction transaction) // Virtual
    {
    }

    /// <summary>
    /// Puts a single FakeTreeViewNode under a node that has children so the tree shows an expand
    /// glyph without building them; a leaf is marked loaded at once since there is nothing to
    /// fetch.
    /// </summary>
    public virtual void LateLoadChildren(BaseTransaction transaction)
    {
      if (!isLateLoaded)
      {
        Nodes.Clear();
        children.Clear();
        if (HasChildren(transaction))
        {
          // Cleared so the real children are built when the node is later loaded.
          isLoaded = false;
          TreeViewNode fakeTreeViewNode = new FakeTreeViewNode(treeViewAndGridControl, this, transaction);
          Nodes.Add(fakeTreeViewNode);
          children.Add(fakeTreeViewNode);
        }
        else
        {
          isLoaded = true;
        }
        isLateLoaded = true;
      }
    }

    //
    // Refreshing
    //

    public abstract void Refresh(BaseTransaction transaction);

    /// <summary>
    /// Only touches the image keys and asks the view displayer to refresh icons when the key
    /// actually changed, avoiding repaints on every refresh.
    /// </summary>
    protected void refreshIcon(BaseTransaction transaction)
    {
      string imageKey = IconKey(transaction);
      if (ImageKey != imageKey || SelectedImageKey != imageKey)
      {
        ImageKey = imageKey;
        SelectedImageKey = imageKey;
        if (this.treeViewAndGridControl.ViewDisplayer != null)
        {
          this.treeViewAndGridControl.ViewDisplayer.RefreshTreeViewIcons(transaction);
        }
      }
    }

    protected void setColors(System.Drawing.Color backColor, System.Drawing.Color foreColor)
    {
      BackColor = backColor;
      ForeColor = foreColor;
    }

    /// <summary>
    /// Applies the style's colors, falling back to the tree view background when the style gives
    /// none, and rebuilds the font only when it differs from the current one.
    /// </summary>
    protected void refreshStyle(BaseTransaction transaction)
    {
      RuleSetProcessor.Style style = DisplayStyle(transaction);
      setColors(style.BackColor.HasValue ? style.BackColor.Value : ExtendedTreeView.BackColor, style.ForeColor);
      if (!object.Equals(NodeFont, style.Font))
      {
        // A null style font keeps the current node font; only bold and italic are carried over, so
        // other style flags such as underline are dropped.
        System.Drawing.Font font = style.Font != null ? style.Font : NodeFont;
        NodeFont = FontManager.GetFont(
          font,
          font.SizeInPoints,
          (font.Bold && font.Italic) ? System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic
            : font.Bold ? System.Drawing.FontStyle.Bold
            : font.Italic ? System.Drawing.FontStyle.Italic
            : System.Drawing.FontStyle.Regular);
        // For a cut node the strikeout font replaces the one just set, so bold or italic is not
        // kept together with the strikeout.
        if (isCut)
        {
          NodeFont = FontManager.GetFont(font, System.Drawing.FontStyle.Strikeout);
        }
      }
    }

    protected void refreshText(BaseTransaction transaction)
    {
      string newText = this.DisplayName(transaction);
      if (Text != newText)
      {
        Text = newText;
      }
    }

    /// <summary>
    /// Full visual refresh of this node only; children are not touched here.
    /// </summary>
    public void RefreshDisplay(BaseTransaction transaction)
    {
      refreshText(transaction);
      refreshStyle(transaction);
      refreshIcon(transaction);
      refreshToolTip(transaction);
    }

    /// <summary>
    /// Refreshes icons recursively only through visible branches: a node whose ancestors are not
    /// all expanded stops the recursion, so collapsed subtrees are skipped.
    /// </summary>
    public void RefreshIconKey(BaseTransaction transaction)
    {
      if (areAllParentNodesExpanded())
      {
        refreshIcon(transaction);
        foreach (TreeViewNode child in children)
        {
          child.RefreshIconKey(transaction);
        }
      }
    }

    protected abstract void refreshToolTip(BaseTransaction transaction);

    /// <summary>
    /// Re-syncs the visible children with a fresh Light build while keeping the existing node
    /// instances (and so their expansion and selection) for children that still match.
    /// </summary>
    protected void refreshChildren(BaseTransaction transaction) // Rafraîchir la visibilité des feuilles actuelles
    {
      if (!isLoaded)
        return;

      List<TreeViewNode> childrenTemp = GetChildren(BuildMode.Light, true, transaction);
      // Compares the current ellipsis state with the one the new child count calls for and adds or
      // removes the ellipsis node at index 0 to match.
      bool isaEllipsed = IsEllipsed;
      bool shouldBeEllipsed = (treeViewAndGridControl.Preferences.EllipseWhenTooManyNodes) &&
        (childrenTemp.Count > treeViewAndGridControl.Preferences.EllipseTreeNodesTreshold) &&
        parent != null;
      if (!isaEllipsed && shouldBeEllipsed)
      {
        Nodes.Insert(0, new EllipsisTreeViewNode(treeViewAndGridControl, this, transaction));
      }
      // The ellipsis node always sits at index 0 when present, so it is disposed and removed
      // there.
      if (isaEllipsed && !shouldBeEllipsed)
      {
        (Nodes[0] as EllipsisTreeViewNode).Dispose();
        Nodes.RemoveAt(0);
      }

      // Iterates over a copy because old children may be disposed and removed from Nodes inside
      // the loop.
      foreach (object oldNode in new ArrayList(children))
      {
        TreeViewNode oldChild = (TreeViewNode)oldNode;

        bool found = false;
        foreach (TreeViewNode newChild in childrenTemp)
        {
          if (newChild.Equals(oldChild))
          {
            found = true;
            break;
          };
        };

        if (!found)
          if (Nodes.Contains(oldChild))
          {
            oldChild.Dispose();
            Nodes.Remove(oldChild);
          }
      }

      // position is the index in childrenTemp being processed; each matched old instance is moved
      // there, so childrenTemp ends up holding the reused nodes in the new order.
      int position = 0;
      foreach (object newNode in new ArrayList(childrenTemp))
      {
        TreeViewNode newChild = (TreeViewNode)newNode;

        TreeViewNode node = null;
        bool positionChanged = false;

        foreach (object oldNode in new ArrayList(children))
        {
          TreeViewNode oldChild = (TreeViewNode)oldNode;

          if (newChild.Equals(oldChild))
          {
            node = oldChild;

            // The index in the new list is compared with the old child's index in the previous
            // list to detect a move.
            if (childrenTemp.IndexOf(newChild) != children.IndexOf(oldChild))
            {
              positionChanged = true;
            }

            childrenTemp.Remove(newChild);
            childrenTemp.Insert(position, node);

            break;
          };
        }

        // No match means a new child: it is inserted at its sorted place among the visible nodes
        // and given its placeholder.
        if (node == null)
        {
          insert(findIndex(newChild, Nodes, childrenTemp), newChild, transaction);
          node = newChild;
        }
        else if (node != null)
        {
          // A reused node missing from Nodes is inserted again only when the children are not
          // hidden behind the ellipsis.
          if (!Nodes.Contains(node) && !shouldBeEllipsed)
          {
            Nodes.Insert(findIndex(newChild, Nodes, childrenTemp), node);
          }
          else
          {
            // A moved node is taken out and put back at its new place; the selection is saved and
            // restored because removing the selected node clears the tree's selection.
            if (positionChanged && Nodes.Contains(node))
            {
              bool selected = treeViewAndGridControl.TreeView.SelectedNode == node;
              Nodes.Remove(node);
              Nodes.Insert(findIndex(newChild, Nodes, childrenTemp), node);
              if (selected)
              {
                treeViewAndGridControl.TreeView.SelectedNode = node;
              }
            }
          }
        }

        // Only nodes actually shown in the tree are refreshed, which skips children hidden behind
        // the ellipsis.
        if (Nodes.Contains(node))
        {
          node.Refresh(transaction);
        }
        position++;
      };

      // From here children holds the reused instances in the new order, ready for the next
      // refresh.
      children = childrenTemp;

      // The ellipsis node is refreshed so it reflects the updated child list.
      if (shouldBeEllipsed)
      {
        (Nodes[0] as EllipsisTreeViewNode).Refresh(transaction);
      }

      isLoaded = true;
    }

    /// <summary>
    /// Returns the position in shortList before the first node that comes after toInsert in
    /// reference. Example: reference A,B,C,D and shortList A,C,D give index 1 for B. Ellipsis nodes
    /// are counted but not compared, so a new node lands after an ellipsis at index 0; nodes absent
    /// from reference give -1 and are passed over.
    /// </summary>
    protected int findIndex(TreeViewNode toInsert, TreeNodeCollection shortList, List<TreeViewNode> reference)
    {
      int toInsertIndex = reference.IndexOf(toInsert);

      int index = 0;
      foreach (TreeViewNode node in shortList)
      {
        if (!(node is EllipsisTreeViewNode))
        {
          if (reference.IndexOf(node) > toInsertIndex)
          {
            break;
          }
        }
        index++;
      }

      return index;
    }

    private void insert(TreeViewNode node, BaseTransaction transaction)
    {
      insert(Nodes.Count, node, transaction);
    }

    /// <summary>
    /// Late-loading right after insertion gives the new node its placeholder before the user can
    /// expand it.
    /// </summary>
    private void insert(int index, TreeViewNode node, BaseTransaction transaction)
    {
      Nodes.Insert(index, node);
      node.LateLoadChildren(transaction);
    }

    //
    // Search
    //

    public List<TreeViewNodePath> Find(
      Norrizo.Ralvivia.Data.Node node,
      int maxResults,
      BaseTransaction transaction)
    {
      // Collects every descendant in ExtraLight mode, then matches vertex nodes whose underlying
      // data node is the very same instance, checking this node first; the loop stops once
      // maxResults is reached.
      List<TreeViewNodePath> nodes = new List<TreeViewNodePath>();

      List<TreeViewNode> children = new List<TreeViewNode>();
      IndexedCollection<TreeViewNode> alreadyFound = new IndexedCollection<TreeViewNode>();

      this.GetAllChildren(children, BuildMode.ExtraLight, false, alreadyFound, transaction);

      if (this is VertexTreeViewNode && object.ReferenceEquals((this as VertexTreeViewNode).Node.Node_, node))
      {
        nodes.Add(new TreeViewNodePath(this));
      }
      foreach (TreeViewNode child in children)
      {
        if (child is VertexTreeViewNode)
        {
          if (object.ReferenceEquals((child as VertexTreeViewNode).Node.Node_, node))
          {
            nodes.Add(new TreeViewNodePath(child));
            if (nodes.Count >= maxResults) break;
          }
        }
      }

      return nodes;
    }

    public virtual void OnAfterSelect(BaseTransaction transaction)
    {
    }

    /// <summary>
    /// Walks up the logical parents, prepending, so the list runs from the first child below the
    /// root down to this node; the root itself yields no element, and a null element from any level
    /// empties the whole result.
    /// </summary>
    internal List<TreeViewNodePathElement> GetTreePathElements()
    {
      List<TreeViewNodePathElement> list = new List<TreeViewNodePathElement>();
      TreeViewNode treeViewNode = this;
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.treeViewAndGridControl.NodeSet))
      {
        while (treeViewNode != null && treeViewNode.parent != null)
        {
          TreeViewNodePathElement treeViewNodePathElement = treeViewNode.CreatePathElement(transaction);
          if (treeViewNodePathElement == null)
            return new List<TreeViewNodePathElement>();
          list.Insert(0, treeViewNodePathElement);
          treeViewNode = treeViewNode.parent;
        }
      }
      return list;
    }

    /// <summary>
    /// Depth-first search returning the first non-null path from a child; already loaded nodes
    /// search their current Children, others build an unsorted ExtraLight list just for the search.
    /// </summary>
    public virtual TreeViewNodePath Find(IGuiVertex vertex, Norrizo.Ralvivia.Data.Node node, BaseTransaction transaction)
    {
      if (this.IsLoaded)
      {
        foreach (TreeViewNode childNode in this.Children)
        {
          TreeViewNodePath treeViewNodePath = childNode.Find(vertex, node, transaction);
          if (treeViewNodePath != null)
            return treeViewNodePath;
        }
      }
      else
      {
        List<TreeViewNode> childNodes = this.GetChildren(BuildMode.ExtraLight, false, transaction);
        foreach (TreeViewNode childNode in childNodes)
        {
          TreeViewNodePath treeViewNodePath = childNode.Find(vertex, node, transaction);
          if (treeViewNodePath != null)
            return treeViewNodePath;
        }
      }

      return null;
    }

    /// <summary>
    /// Every space-separated word must occur in the display name, so "foo bar" matches "bar of
    /// foo"; a pattern with only spaces matches everything, and with lookInLabels false the base
    /// never matches.
    /// </summary>
    protected virtual bool match(string pattern, bool caseSensitive, bool lookInLabels, bool lookInKeys, bool lookInfields, BaseTransaction transaction)
    {
      if (lookInLabels)
      {
        StringComparison comparison = caseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        string[] patterns = pattern.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string p in patterns)
        {
          if (lookInLabels && DisplayName(transaction).IndexOf(p, comparison) == -1) return false;
        }
        return true;
      }
      else
        return false; // Default
    }

    public int Find(
      string pattern,
      bool caseSensitive,
      bool lookInLabels,
      bool lookInKeys,
      bool lookInfields,
      int maxResults) // Return the NUMBER of matches
    {
      int found = 0;

      List<TreeViewNode> children = new List<TreeViewNode>();
      IndexedCollection<TreeViewNode> alreadyFound = new IndexedCollection<TreeViewNode>();
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.TreeViewAndGridControl.NodeSet))
      {
        // Light mode is used when labels are searched, ExtraLight otherwise.
        BuildMode buildMode = lookInLabels ? BuildMode.Light : BuildMode.ExtraLight;

        this.GetAllChildren(children, buildMode, false, alreadyFound, transaction);

        // This node is checked and reported first and counts towards the result, then its
        // descendants in the order GetAllChildren gave.
        if (match(pattern, caseSensitive, lookInLabels, lookInKeys, lookInfields, transaction))
        {
          this.treeViewAndGridControl.SendResultFound(new TreeViewNodePath(this), this.Icon(transaction));
          found++;
        }
        foreach (TreeViewNode child in children)
        {
          if (child.match(pattern, caseSensitive, lookInLabels, lookInKeys, lookInfields, transaction))
          {
            // The icon is read while the transaction still holds its lock; only the report to the
            // control runs with the lock released through LockReleaser.
            System.Drawing.Icon icon2 = child.Icon(transaction);
            using (new LockReleaser(transaction))
            {
              this.treeViewAndGridControl.SendResultFound(new TreeViewNodePath(child), icon2);
            }
            found++;
            if (found >= maxResults) break;
          };
        }
      }
      return found;
    }

    public abstract void GetAllChildren(List<TreeViewNode> allChildren, BuildMode buildMode, bool sorted, IndexedCollection<TreeViewNode> alreadyFound, BaseTransaction transaction);

    //
    // Selection
    //

    public abstract bool CanDelete(BaseTransaction transaction);

    /// <summary>
    /// Checks the WinForms ancestors, not the logical parent chain, so it tells whether the node is
    /// reachable on screen.
    /// </summary>
    protected bool areAllParentNodesExpanded()
    {
      TreeNode parentNode = base.Parent;
      while (parentNode != null)
      {
        if (!parentNode.IsExpanded)
          return false;
        parentNode = parentNode.Parent;
      }
      return true;
    }

    //
    // Miscellaneous
    //

    public override bool Equals(object obj)
    {
      TreeViewNode node = obj as TreeViewNode;
      if (node == null)
        return false;
      return true;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public string ToString(BaseTransaction transaction)
    {
      return DisplayName(transaction);
    }

    /// <summary>
    /// Opens its own read transaction, since callers like logging and debugging have none to pass.
    /// </summary>
    public override string ToString()
    {
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(treeViewAndGridControl.NodeSet))
      {
        return ToString(transaction);
      }
    }

    protected abstract TreeViewNodePathElement CreatePathElement(BaseTransaction transaction);

    public abstract IEnumerable<VertexTreeViewNode> ToVertexTreeViewNodes(BaseTransaction transaction);

    /// <summary>
    /// Disposes the tree children first, so disposing a node also disposes the subtree shown under
    /// it.
    /// </summary>
    public void Dispose()
    {
      foreach (TreeViewNode treeViewNode in base.Nodes)
      {
        treeViewNode.Dispose();
      }
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
      }
    }

    #region Comparers

    public class AlphabeticalComparer : IComparer<TreeViewNode>
    {
      public AlphabeticalComparer()
      {
      }

      public int Compare(TreeViewNode node1, TreeViewNode node2)
      {
        return node1.Text.CompareTo(node2.Text);
      }
    }

    /// <summary>
    /// Uses StringTools.SmartAlphabeticalCompare on the node texts; a null on either side gives -1.
    /// </summary>
    public class SmartAlphabeticalComparer : IComparer<TreeViewNode>
    {
      public SmartAlphabeticalComparer()
      {
      }

      public int Compare(TreeViewNode node1, TreeViewNode node2)
      {
        if (node1 == null || node2 == null)
          return -1;
        else
          return StringTools.SmartAlphabeticalCompare(node1.Text, node2.Text);
      }
    }

    /// <summary>
    /// Wraps the rule-set getter comparer so vertex nodes are ordered by a value from their data
    /// nodes, evaluated against the role node under the given transaction; any other node type
    /// gives -1.
    /// </summary>
    public class GetterExpressionComparer : IComparer<TreeViewNode>
    {
      private Norrizo.Ralvivia.RuleSetProcessor.RuleSetTools.GetterExpressionComparer wGetterExpressionComparer;

      public GetterExpressionComparer(Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter getter, Norrizo.Ralvivia.WritableNodeSet.HeapNode wRoleNode, BaseTransaction transaction)
      {
        wGetterExpressionComparer = new Norrizo.Ralvivia.RuleSetProcessor.RuleSetTools.GetterExpressionComparer(getter, wRoleNode, transaction);
      }

      public int Compare(TreeViewNode node1, TreeViewNode node2)
      {
        if (node1 == null || node2 == null || !(node1 is VertexTreeViewNode) || !(node2 is VertexTreeViewNode))
          return -1;
        else
          return wGetterExpressionComparer.Compare((node1 as VertexTreeViewNode).Node, (node2 as VertexTreeViewNode).Node);
      }
    }

    #endregion
  }
}
