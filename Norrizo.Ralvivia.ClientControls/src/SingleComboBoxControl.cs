/*
 * Presents a set of nodes as a single-choice DevExpress image combo box hosted in a Panel, and
 * reports the chosen node. Init binds the control to a Kind and its label, icon and sort helpers
 * and must run before any node update, because item building opens a transaction on that kind's
 * node set. UpdateNodes and Reinit store the candidate list in allNodesList and rebuild the items:
 * an optional null item, the committed node, then the sorted node items, keeping the previous
 * selection when it is still offered. Selection flows two ways: SetSelectedNode changes the combo
 * from code, while user changes reach comboBox_SelectedValueChanged, which updates selectedNode
 * and raises SelectedNodeChanged unless isRefreshingContent is set. Under
 * ComboBoxBehavior.FillAfterSelect the full item list is only built on the first focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Cell = Norrizo.Ralvivia.NodeSetWriter.Cell;
using ComboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior;
using Field = Norrizo.Ralvivia.WritableNodeSet.Field;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using RankField = Norrizo.Ralvivia.WritableNodeSet.RankField;
using RankKey = Norrizo.Ralvivia.WritableNodeSet.RankKey;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;

namespace Norrizo.Ralvivia.ClientControls
{
  /// <summary>
  /// Exposes the combo box through the node selector, property grid and column interfaces;
  /// MainControl and GetControl return the hosting panel rather than the combo itself.
  /// </summary>
  public class SingleComboBoxControl : INodeSelectorControl, IPropertyGridControl, IColumnControl, IDisposable
  {
    // private data attributes
    private DevExpress.XtraEditors.ImageComboBoxEdit comboBox = new DevExpress.XtraEditors.ImageComboBoxEdit();
    /// <summary>
    /// Maps an icon's source cell to its index in both image lists, so nodes sharing a cell reuse
    /// one image; it is cleared together with the lists so no index outlives its image.
    /// </summary>
    private Dictionary<Cell, int> imageListIndexes = new Dictionary<Cell, int>();
    /// <summary>
    /// AlwaysFill until Init; FillAfterSelect makes FillItems false until first focus, and
    /// ReadOnlyOnSingleValue locks the combo when there is at most one real choice.
    /// </summary>
    private ComboBoxBehavior behavior = ComboBoxBehavior.AlwaysFill;
    /// <summary>
    /// Last list passed to UpdateNodes or Reinit; needsUpdate compares against it and
    /// GetSelectableNodes returns a copy.
    /// </summary>
    private List<Node> allNodesList = new List<Node>(); // without any null node
    /// <summary>
    /// The node the control reports; fillComboBox uses it to reselect the same node after the items
    /// are rebuilt.
    /// </summary>
    private Node selectedNode = null;
    /// <summary>
    /// Set only through the three-argument UpdateNodes; fillComboBox keeps it as an item even when
    /// it is missing from the new list, so the current value stays displayable.
    /// </summary>
    private Node committedNode = null;
    public HeapNode roleNode = null;
    private DataTypeGetter dataTypeGetterSorter;
    /// <summary>
    /// Becomes true on the first focus in lazy mode, or mirrors the focus state in Reinit;
    /// FillItems and HasBeenFilled read it.
    /// </summary>
    private bool hasBeenSelected = false;
    // context menu
    private ComboBoxNodeContextMenu contextMenu = null;
    /// <summary>
    /// Null means the null item shows cstNullValueText.
    /// </summary>
    private string nullValueText = null;
    private const string cstNullValueText = "";
    private string cstNoValueAvailableText = "(" + Resources.NoValueAvailable + ")";
    // display
    private bool showIcons = true;
    // private internal parameters
    private bool isRefreshingContent = false;
    // etc.
    private bool readOnly = false;
    /// <summary>
    /// Non-null once initKind has run, which is what Initialized tests.
    /// </summary>
    private Kind wKind;
    /// <summary>
    /// First RankField of the kind, or null; used only by compareItemsByRankField.
    /// </summary>
    private RankField wRankField;
    private WritableNodeSet.WritableNodeSet writableNodeSet;
    /// <summary>
    /// Last vertex passed to Init; used for labels, icons and the context menu.
    /// </summary>
    private ISubVertex wrappingWayVertex;
    private IGenericIconManager iconManager;
    private IWritableNodeBaptizer viewNodeBaptizer;
    private IWritableNodeBaptizer columnNodeBaptizer;
    private INodeDisplayer nodeDisplayer;
    private bool allowNull;
    private bool alphabeticalSorting;
    /// <summary>
    /// Holds the combo box event subscriptions so Dispose can detach them all at once.
    /// </summary>
    private EventsManager eventsManager = new EventsManager();

    /// <summary>
    /// The panel is wider than the combo by horizontalGap, e.g. a 100 pixel combo with a gap of 20
    /// gives a 120 pixel panel; the left and right anchors make the combo stretch with the panel,
    /// and comboBox_Resize keeps the panel height equal to the combo's.
    /// </summary>
    public SingleComboBoxControl(int horizontalGap) {
      Panel panel = new Panel();
      // A TabStop component must lie on a form ; otherwise it cannot receive the focus
      panel.TabStop = false;
      panel.Size = new System.Drawing.Size(comboBox.Width + horizontalGap, comboBox.Height);
      panel.Controls.Add(comboBox);
      // Starts the panel with the same visibility as the combo so the Visible setter, which
      // compares against the combo, keeps both in step.
      panel.Visible = comboBox.Visible;
      comboBox.Location = new System.Drawing.Point(0, 0);
      comboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    }

    /// <summary>
    /// Uses the gap defined by NullValueCheckBox.
    /// </summary>
    public SingleComboBoxControl()
      : this(NullValueCheckBox.HorizontalGap) {
    }

    /// <summary>
    /// Does nothing when already initialized with an equal Kind, so later calls with the same kind
    /// ignore any new helpers or flags; otherwise it stores everything and rebuilds the combo.
    /// </summary>
    public void Init(Kind wKind, List<ISubVertex> pkVertices, IGenericIconManager iconManager, IWritableNodeBaptizer viewNodeBaptizer, IWritableNodeBaptizer columnNodeBaptizer, INodeDisplayer nodeDisplayer, ExpressionParser expressionParser, ComboBoxBehavior behavior, DataTypeGetter dataTypeGetterSorter, HeapNode roleNode, bool allowNull, bool alphabeticalSorting) {
      bool init = this.Initialized && this.wKind.Equals(wKind);
      if (!init) {
        this.allowNull = allowNull;
        this.alphabeticalSorting = alphabeticalSorting;
        initKind(wKind);
        // When pkVertices is null or empty, wrappingWayVertex keeps whatever value it had before.
        init = pkVertices != null && pkVertices.Count > 0;
        if (init)
          this.wrappingWayVertex = pkVertices[pkVertices.Count - 1];
        this.iconManager = iconManager;
        this.viewNodeBaptizer = viewNodeBaptizer;
        this.columnNodeBaptizer = columnNodeBaptizer;
        this.nodeDisplayer = nodeDisplayer;
        this.behavior = behavior;
        this.dataTypeGetterSorter = dataTypeGetterSorter;
        this.roleNode = roleNode;
        // Must come after the fields above, because configuring and filling the combo reads
        // readOnly, behavior and allowNull.
        this.initComboBox();
      }
    }

    private void initKind(Kind wKind) {
      this.wKind = wKind;
      writableNodeSet = wKind.WritableNodeSet;
      wRankField = null;
      foreach (Field wField in wKind.Fields) {
        if (wField is RankField) {
          wRankField = (RankField)wField;
          break;
        }
      }
    }

    /// <summary>
    /// Filling with an empty item list leads fillComboBox to markAnEmptyComboBox, so a new combo
    /// always shows a selected null item.
    /// </summary>
    private void initComboBox() {
      BasicSubVertex tag = new BasicSubVertex(this.wKind);
      createNewComboBox(tag);
      List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> itemsList = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();
      fillComboBox(itemsList);
    }

    /// <summary>
    /// Drops both selection and committed value and empties the list; in lazy mode the items are
    /// built again only if the combo currently has focus.
    /// </summary>
    public void Reinit() {
      this.selectedNode = null;
      this.committedNode = null;
      this.hasBeenSelected = this.ColumnFocused;
      List<Node> nodeList = new List<Node>();
      updateComboBoxContent(nodeList);
    }

    /// <summary>
    /// Tags the combo with the vertex read back by getVertexFromComboBox, styles it, creates the
    /// two 32-bit image lists and attaches every event handler.
    /// </summary>
    private DevExpress.XtraEditors.ImageComboBoxEdit createNewComboBox(ISubVertex tag) {
      comboBox.Tag = tag;

      // Look and feel
      comboBox.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      comboBox.Properties.LookAndFeel.UseWindowsXPTheme = true;
      // Copying the normal appearance into the read-only appearance makes a locked combo look the
      // same as an editable one.
      comboBox.Properties.AppearanceReadOnly.Assign(comboBox.Properties.Appearance);
      comboBox.Properties.ReadOnly = this.readOnly;

      comboBox.Properties.SmallImages = new ImageList();
      ((ImageList)comboBox.Properties.SmallImages).ColorDepth = ColorDepth.Depth32Bit;
      comboBox.Properties.LargeImages = new ImageList();
      ((ImageList)comboBox.Properties.LargeImages).ColorDepth = ColorDepth.Depth32Bit;
      clearImages();

      eventsManager.Register(comboBox, "KeyDown", new KeyEventHandler(comboBox_KeyDown));
      eventsManager.Register(comboBox, "SelectedValueChanged", new EventHandler(comboBox_SelectedValueChanged));
      eventsManager.Register(comboBox, "Enter", new EventHandler(comboBox_GotFocus));
      eventsManager.Register(comboBox, "Leave", new EventHandler(comboBox_Leave));
      eventsManager.Register(comboBox, "MouseDown", new MouseEventHandler(comboBox_MouseDown));
      eventsManager.Register(comboBox, "Resize", new EventHandler(comboBox_Resize));
      return comboBox;
    }

    private void restoreSelection(Node selection, BaseTransaction transaction) {
      this.isRefreshingContent = true;
      selectNodeInComboBox(selection, transaction);
      this.isRefreshingContent = false;
    }

    /// <summary>
    /// Both branches add the null item and select it with change notifications suppressed; only
    /// when items are being filled is ReadOnly recomputed, locking the combo under
    /// ReadOnlyOnSingleValue.
    /// </summary>
    private void markAnEmptyComboBox() {
      if (!this.FillItems) { // must be lazy load mode
        isRefreshingContent = true;
        comboBox.Properties.Items.Add(createNullItem());
        comboBox.SelectedIndex = 0;
        isRefreshingContent = false;
      }
      else {
        isRefreshingContent = true;
        comboBox.Properties.Items.Add(createNullItem());
        comboBox.SelectedIndex = 0;
        comboBox.Properties.ReadOnly = this.readOnly || this.behavior == ComboBoxBehavior.ReadOnlyOnSingleValue;
        isRefreshingContent = false;
      }
    }

    /// <summary>
    /// The null Value is how fillComboBox, selectNullValueInComboBox and getSelectedNode recognise
    /// this item; index -1 shows no image.
    /// </summary>
    private DevExpress.XtraEditors.Controls.ImageComboBoxItem createNullItem() {
      return new DevExpress.XtraEditors.Controls.ImageComboBoxItem(NullValueText, null, -1);
    }

    /// <summary>
    /// Looks up the icon's cell in imageListIndexes first; only an uncached icon is appended to
    /// both lists, and its index is cached when it came from a cell.
    /// </summary>
    private DevExpress.XtraEditors.Controls.ImageComboBoxItem createNodeItem(Node node, BaseTransaction transaction) {
      int imageListIndex = -1;
      Cell cell;
      System.Drawing.Icon icon = getNodeIcon(node, out cell);
      if (cell != null && this.imageListIndexes.ContainsKey(cell)) {
        imageListIndex = this.imageListIndexes[cell];
      }
      else {
        if (icon != null) {
          ((ImageList)comboBox.Properties.SmallImages).Images.Add(icon);
          ((ImageList)comboBox.Properties.LargeImages).Images.Add(icon);
          // Both lists receive the same images in the same order, so the small list's last index
          // is valid for the large list too.
          imageListIndex = ((ImageList)comboBox.Properties.SmallImages).Images.Count - 1;
          if (cell != null) {
            this.imageListIndexes.Add(cell, imageListIndex);
          }
          // Once an icon lands at index 256, showIcons turns false and getNodeIcon returns no icon
          // for later nodes, which then get index -1; clearImages does not reset this flag.
          showIcons = imageListIndex < 256;
        }
      }
      return new DevExpress.XtraEditors.Controls.ImageComboBoxItem(getNodeLabel(node), node, imageListIndex);
    }

    /// <summary>
    /// Supplies this control's role node, baptizers and vertex to the shared static label routine.
    /// </summary>
    private string getNodeLabel(Node node) {
      return GetNodeLabel(node, roleNode, columnNodeBaptizer, wrappingWayVertex, viewNodeBaptizer);
    }

    /// <summary>
    /// Label priority: the column baptizer if present, else the vertex; if that yields null, the
    /// view baptizer's result is returned as is; otherwise the node's ToString. A null node gives
    /// an empty string, and all lookups share one readable transaction on the node's set.
    /// </summary>
    public static string GetNodeLabel(Node node, HeapNode roleNode, IWritableNodeBaptizer columnNodeBaptizer, ISubVertex subVertex, IWritableNodeBaptizer viewNodeBaptizer) {
      if (node == null)
        return string.Empty;
      using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(node.WritableNodeSet.NodeSet)) {
        string label = null;
        if (columnNodeBaptizer != null)
          label = columnNodeBaptizer.GetNodeLabel(roleNode, node, null, usableTransaction);
        else if (subVertex != null)
          label = subVertex.GetNodeLabel(node, roleNode, usableTransaction);
        if (label == null && viewNodeBaptizer != null)
          return viewNodeBaptizer.GetNodeLabel(roleNode, node, null, usableTransaction);
        if (label != null)
          return label;
        return node.ToString();
      }
    }

    /// <summary>
    /// With icons disabled it returns no icon and no cell, so createNodeItem uses index -1 and
    /// caches nothing.
    /// </summary>
    private System.Drawing.Icon getNodeIcon(Node node, out Cell cell) {
      if (showIcons)
        return GetNodeIcon(node, out cell, wrappingWayVertex, iconManager);
      else {
        cell = null;
        return null;
      }
    }

    /// <summary>
    /// Tries the vertex's alternative icon cell first, decoding its bytes at the icon manager's
    /// size; if that gives no icon, the icon manager is asked and overwrites cell with its own
    /// source cell.
    /// </summary>
    public static System.Drawing.Icon GetNodeIcon(Node node, out Cell cell, ISubVertex subVertex, IGenericIconManager iconManager) {
      cell = null;
      if (node == null)
        return null;
      using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(node.WritableNodeSet.NodeSet)) {
        System.Drawing.Icon icon = null;
        if (subVertex != null) {
          cell = subVertex.GetAlternativeNodeIcon(node, usableTransaction);
          if (cell != null) {
            byte[] value = (byte[])cell.GetValue(usableTransaction);
            icon = DrawingTools.ByteArrayToIcon(value, iconManager.IconSize);
          }
        }
        if (icon == null)
          icon = iconManager.GetIcon(node, out cell, usableTransaction);
        return icon;
      }
    }

    /// <summary>
    /// The null check covers calls made before the image lists exist.
    /// </summary>
    private void clearImages() {
      this.imageListIndexes.Clear();
      if (comboBox.Properties.SmallImages != null) {
        ((ImageList)comboBox.Properties.SmallImages).Images.Clear();
        ((ImageList)comboBox.Properties.LargeImages).Images.Clear();
      }
    }

    /// <summary>
    /// Item order is: the null item when allowNull, then the committed node if the new list lacks
    /// it, then the sorted node items, so the committed node sits outside the sort. Images are
    /// cleared first and rebuilt during item creation.
    /// </summary>
    private void fillComboBox(List<Node> nodeList, BaseTransaction transaction) {
      List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> itemsList = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();
      clearImages();
      if (allowNull) {
        itemsList.Add(createNullItem());
      }
      if (committedNode != null && !nodeList.Contains(committedNode)) {
        itemsList.Add(createNodeItem(committedNode, transaction));
      }
      foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in createNodeItems(nodeList, transaction)) {
        itemsList.Add(item);
      }
      this.fillComboBox(itemsList);
    }

    /// <summary>
    /// Swaps in the new items inside Begin/EndUpdate and then picks the selection: the item holding
    /// the previously selected node, otherwise a null item, otherwise the empty marker; these
    /// selections are not guarded by isRefreshingContent.
    /// </summary>
    private void fillComboBox(List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> itemsList) {
      // Select initial item
      object initialSelectedItem = null;
      object nullSelectedItem = null;
      // Read before the items change so the previous choice can be found among the new items.
      var changedItemNode = selectedNode; // Keep the currently selected node
      comboBox.Properties.BeginUpdate();
      comboBox.Properties.Items.BeginUpdate();
      try {
        // Search item with same node and item with null node
        foreach (var item in itemsList) {
          // If several items match, the loop keeps the last one.
          if (object.Equals(changedItemNode, item.Value)) {
            initialSelectedItem = item;
          }
          if (item.Value == null) {
            nullSelectedItem = item;
          }
        }
        // Remove all items
        comboBox.Properties.Items.Clear();
        // Set new items
        comboBox.Properties.Items.AddRange(itemsList.ToArray());
        var items = comboBox.Properties.Items;
        // Select the item of the previously selected node
        if (initialSelectedItem != null) {
          comboBox.SelectedItem = initialSelectedItem;
        }
        // If there are null items proposed, select null item
        else if (nullSelectedItem != null)  {
          comboBox.SelectedItem = nullSelectedItem;
        }
        // If there is no item at all
        else if (items.Count == 0) {
          // Only reached when the list is empty; the null item it adds is still inside the update
          // block.
          markAnEmptyComboBox();
        }
      }
      finally	{
        // The finally block keeps the BeginUpdate and EndUpdate calls balanced even when building
        // or selecting throws.
        comboBox.Properties.Items.EndUpdate();
        comboBox.Properties.EndUpdate();
      }
    }

    /// <summary>
    /// True for a TreeKind when the non-null nodes share one parent, including an empty list;
    /// always false for other kinds. Every element is cast to TreeNode.
    /// </summary>
    private bool uniqueParentNode(List<Node> nodeList) {
      if (this.wKind is TreeKind) {
        Node parent = null;
        foreach (WritableNodeSet.TreeNode wNode in nodeList) {
          if (wNode == null)
            continue;
          if (parent == null) {
            parent = wNode.Parent;
            continue;
          }
          if (!object.Equals(wNode.Parent, parent)) {
            return false;
          }
        }
        return true;
      }
      else {
        return false;
      }
    }

    /// <summary>
    /// Sort choice: the getter expression comparer when one was given; else by name when
    /// alphabeticalSorting is set or the nodes are not siblings of one tree; else by rank key for a
    /// tree keyed by RankKey, by rank field if the kind has one, or by name. Since non-tree kinds
    /// fail uniqueParentNode, they are always sorted by name.
    /// </summary>
    private List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> createNodeItems(List<Node> nodeList, BaseTransaction transaction) {
      List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> itemsList = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();
      foreach (Node node in nodeList) {
        if (node != null) {
          itemsList.Add(createNodeItem(node, transaction));
        }
      }
      if (this.dataTypeGetterSorter != null) {
        // We sort by the computed value
        itemsList.Sort(new SingleComboBoxControl.GetterExpressionComparer(this.dataTypeGetterSorter, this.roleNode, transaction));
      }
      else {
        if (this.alphabeticalSorting || !uniqueParentNode(nodeList)) {
          itemsList.Sort(compareItemsByName);
        }
        else {
          if (this.wKind is TreeKind && ((TreeKind)this.wKind).Key is RankKey) {
            itemsList.Sort(compareItemsByRankKey);
          }
          else if (this.wRankField != null) {
            itemsList.Sort(compareItemsByRankField);
          }
          else {
            itemsList.Sort(compareItemsByName);
          }
        }
      }
      return itemsList;
    }

    /// <summary>
    /// Null items sort first; otherwise the items' ToString text is compared with string.CompareTo,
    /// which uses the current culture.
    /// </summary>
    private int compareItemsByName(DevExpress.XtraEditors.Controls.ImageComboBoxItem item1, DevExpress.XtraEditors.Controls.ImageComboBoxItem item2) {
      if (item1 == item2) {
        return 0;
      }
      if (item1 == null) {
        return -1;
      }
      if (item2 == null) {
        return 1;
      }
      return item1.ToString().CompareTo(item2.ToString());
    }

    /// <summary>
    /// Assumes every item value is a TreeNode, which holds when the kind is a TreeKind keyed by
    /// RankKey.
    /// </summary>
    private int compareItemsByRankKey(DevExpress.XtraEditors.Controls.ImageComboBoxItem item1, DevExpress.XtraEditors.Controls.ImageComboBoxItem item2) {
      if (item1 == item2) {
        return 0;
      }
      if (item1 == null) {
        return -1;
      }
      if (item2 == null) {
        return 1;
      }
      return ((WritableNodeSet.TreeNode)item1.Value).RankKey.CompareTo(((WritableNodeSet.TreeNode)item2.Value).RankKey);
    }

    /// <summary>
    /// Compares the values each node holds in the kind's rank field.
    /// </summary>
    private int compareItemsByRankField(DevExpress.XtraEditors.Controls.ImageComboBoxItem item1, DevExpress.XtraEditors.Controls.ImageComboBoxItem item2) {
      if (item1 == item2) {
        return 0;
      }
      if (item1 == null) {
        return -1;
      }
      if (item2 == null) {
        return 1;
      }
      return ((Node)item1.Value)[wRankField].CompareTo(((Node)item2.Value)[wRankField]);
    }

    public Node SelectedNode {
      get {
        return this.selectedNode;
      }
    }

    /// <summary>
    /// A null value when null is not allowed leaves no item selected and blank text, but only in
    /// lazy mode or when nodes exist; with no nodes in filled mode, the placeholder null item stays
    /// selected.
    /// </summary>
    public void SetSelectedNode(Node value, BaseTransaction transaction) {
      if (value == null && !this.allowNull) {
        // Not allowed
        this.selectedNode = null;
        if (!this.FillItems || this.allNodesList.Count > 0) {
          comboBox.SelectedIndex = -1;
          comboBox.Text = null;
        }
        return;
      }
      selectNodeInComboBox(value, transaction);
    }

    /// <summary>
    /// selectedNode is set before the combo changes, so the SelectedValueChanged handler compares
    /// against the new node and, when the selected item holds that same node, raises no
    /// SelectedNodeChanged.
    /// </summary>
    private void selectNodeInComboBox(Node value, BaseTransaction transaction) {
      selectedNode = value;
      if (value != null) {
        if (object.Equals(getSelectedNode(), value)) {
          return; // In this case we don't want to refresh the node because we can loose data already written, and cose a bad behaviour from all client!!
        }
      }
      if (value == null) {
        this.selectNullValueInComboBox();
      }
      else {
        selectNotNullValueInComboBox(value, transaction);
      }
    }

    /// <summary>
    /// Prefers a leading null item; in lazy mode it replaces the items with a single null item; in
    /// filled mode without a null item it clears the selection and shows empty text.
    /// </summary>
    private void selectNullValueInComboBox() {
      if (comboBox.Properties.Items.Count > 0 && comboBox.Properties.Items[0].Value == null) {
        this.isRefreshingContent = true;
        comboBox.SelectedIndex = 0;
        this.isRefreshingContent = false;
        return;
      }
      if (!this.FillItems) {
        this.isRefreshingContent = true;
        comboBox.Properties.BeginUpdate();
        comboBox.Properties.Items.BeginUpdate();
        try {
          comboBox.Properties.Items.Clear();
          comboBox.Properties.Items.Add(createNullItem());
        }
        finally {
          comboBox.Properties.Items.EndUpdate();
          comboBox.Properties.EndUpdate();
        }
        comboBox.SelectedIndex = 0;
        this.isRefreshingContent = false;
      }
      else {
        comboBox.SelectedIndex = -1;
        comboBox.Text = cstNullValueText;
      }
    }

    /// <summary>
    /// In filled mode it selects the item holding an equal node; if none matches, the displayed
    /// item is left as is. In lazy mode it shows just this node, as a one-item list when a view
    /// baptizer exists or as plain text otherwise.
    /// </summary>
    private void selectNotNullValueInComboBox(Node value, BaseTransaction transaction) {
      if (this.FillItems) {
        foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem comboBoxItem in comboBox.Properties.Items) {
          if (object.Equals(comboBoxItem.Value, value)) {
            comboBox.SelectedItem = comboBoxItem;
            return;
          }
        }
      }
      else {
        if (this.viewNodeBaptizer != null) {
          comboBox.Properties.Items.Clear();
          comboBox.Properties.Items.Add(createNodeItem(value, transaction));
          comboBox.SelectedIndex = 0;
        }
        else {
          comboBox.Text = value.ToString();
        }
      }
    }

    /// <summary>
    /// Returns a copy so callers cannot alter the list needsUpdate compares against.
    /// </summary>
    public List<Node> GetSelectableNodes() {
      return new List<Node>(allNodesList);
    }

    /// <summary>
    /// Clears the committed node, so only the given nodes, plus the null item when allowed, are
    /// offered.
    /// </summary>
    public void UpdateNodes(Node[] newNodes) {
      this.committedNode = null;
      this.updateNodes(newNodes);
    }

    /// <summary>
    /// Keeps committedValue in the items even if newNodes lacks it.
    /// </summary>
    public void UpdateNodes(Node[] newNodes, Node committedValue, BaseTransaction transaction) {
      this.committedNode = committedValue;
      this.updateNodes(newNodes);
    }

    /// <summary>
    /// Rebuilds only when needsUpdate reports a change; a single item is selected automatically,
    /// and ReadOnly is recomputed from the new node count. The comboBox check skips all work after
    /// Dispose.
    /// </summary>
    private void updateNodes(Node[] newNodes) {
      List<Node> newNodesList = new List<Node>(newNodes);
      if (comboBox != null && needsUpdate(newNodesList)) {
        this.updateComboBoxContent(newNodesList);
        if (comboBox.Properties.Items.Count == 1) {
          comboBox.SelectedIndex = 0;
        }
        // e.g. ReadOnlyOnSingleValue with one node and null not allowed makes the combo read-only.
        bool readonly_ = this.readOnly || shouldBeReadonly(newNodes.Length);
        if (comboBox.Properties.ReadOnly != readonly_) {
          comboBox.Properties.ReadOnly = readonly_;
        }
      }
    }

    /// <summary>
    /// allNodesList is replaced before filling, so it holds the new list even if filling throws;
    /// any exception is logged and not rethrown.
    /// </summary>
    private void updateComboBoxContent(List<Node> newNodesList) {
      try {
        allNodesList = newNodesList;
        using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(writableNodeSet.NodeSet)) {
          fillComboBox(newNodesList, usableTransaction);
        }
      }
      catch (Exception exc) {
        Log.CodeError(Resources.WhileUpdatingTheNodes + ": " + exc);
      }
    }

    /// <summary>
    /// Only ReadOnlyOnSingleValue can lock an editable combo: two or more nodes stay editable, one
    /// node stays editable when null is allowed because null plus the node make two choices, and
    /// zero nodes lock it.
    /// </summary>
    private bool shouldBeReadonly(int newNodesCount) {
      if (this.readOnly) {
        return true;
      }
      if (this.behavior != ComboBoxBehavior.ReadOnlyOnSingleValue) {
        return false;
      }
      if (newNodesCount > 1) {
        return false;
      }
      if (newNodesCount > 0 && allowNull) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Expects the item count to be the node count plus one null item when allowNull and the list
    /// holds no null; e.g. allowNull with three nodes expects four items. A committed node added as
    /// an extra item, or a lazy combo showing only a placeholder, therefore makes this return true.
    /// </summary>
    private bool needsUpdate(List<Node> newListOfNodes) {
      List<Node> oldListOfNodes = this.allNodesList;
      if (oldListOfNodes.Count != newListOfNodes.Count ||
        comboBox.Properties.Items.Count != newListOfNodes.Count + ((allowNull && !newListOfNodes.Contains(null)) ? 1 : 0))
        return true;
      for (int i = 0; i < oldListOfNodes.Count; ++i) {
        // Compares position by position, so the same nodes in a different order count as a change.
        if (oldListOfNodes[i] == null && newListOfNodes[i] != null
          || oldListOfNodes[i] != null && newListOfNodes[i] == null)
          return true;
        if (oldListOfNodes[i] != null && !oldListOfNodes[i].Equals(newListOfNodes[i]))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Runs when ReadOnly changes; it passes the item count, which includes any null item, so with
    /// allowNull and one node it counts two and stays editable.
    /// </summary>
    private void refreshComboBoxEnability() {
      if (allNodesList.Count == 0 && !allowNull) {
        markAnEmptyComboBox();
      }
      comboBox.Properties.ReadOnly = readOnly || shouldBeReadonly(comboBox.Properties.Items.Count);
    }

    #region IColumnControl Members

    public bool ColumnFocused {
      get {
        return comboBox.Focused;
      }
    }

    /// <summary>
    /// The panel created in the constructor, since the combo was added to it.
    /// </summary>
    public Control MainControl {
      get {
        return comboBox.Parent;
      }
    }

    public System.Drawing.Color BackColor {
      get {
        return comboBox.Properties.Appearance.BackColor;
      }
      // Each appearance state gets its own Use flag set, otherwise DevExpress would ignore the
      // assigned color for that state.
      set {
        comboBox.Properties.Appearance.Options.UseBackColor = true;
        comboBox.Properties.Appearance.BackColor = value;
        comboBox.Properties.AppearanceDropDown.Options.UseBackColor = true;
        comboBox.Properties.AppearanceDropDown.BackColor = value;
        comboBox.Properties.AppearanceDisabled.Options.UseBackColor = true;
        comboBox.Properties.AppearanceDisabled.BackColor = value;
        comboBox.Properties.AppearanceFocused.Options.UseBackColor = true;
        comboBox.Properties.AppearanceFocused.BackColor = value;
        comboBox.Properties.AppearanceReadOnly.Options.UseBackColor = true;
        comboBox.Properties.AppearanceReadOnly.BackColor = value;
      }
    }

    public System.Drawing.Color ForeColor {
      get {
        return comboBox.Properties.Appearance.ForeColor;
      }
      set {
        comboBox.Properties.Appearance.Options.UseForeColor = true;
        comboBox.Properties.Appearance.ForeColor = value;
        comboBox.Properties.AppearanceDropDown.Options.UseForeColor = true;
        comboBox.Properties.AppearanceDropDown.ForeColor = value;
        comboBox.Properties.AppearanceDisabled.Options.UseForeColor = true;
        comboBox.Properties.AppearanceDisabled.ForeColor = value;
        comboBox.Properties.AppearanceFocused.Options.UseForeColor = true;
        comboBox.Properties.AppearanceFocused.ForeColor = value;
        comboBox.Properties.AppearanceReadOnly.Options.UseForeColor = true;
        comboBox.Properties.AppearanceReadOnly.ForeColor = value;
      }
    }

    /// <summary>
    /// Besides the font, it resizes both image lists to the size DrawingTools derives from the icon
    /// manager, so it needs Init to have set iconManager.
    /// </summary>
    public System.Drawing.Font Font {
      get {
        return comboBox.Properties.Appearance.Font;
      }
      set {
        comboBox.Properties.Appearance.Options.UseFont = true;
        comboBox.Properties.Appearance.Font = value;
        comboBox.Properties.AppearanceDropDown.Options.UseFont = true;
        comboBox.Properties.AppearanceDropDown.Font = value;
        comboBox.Properties.AppearanceDisabled.Options.UseFont = true;
        comboBox.Properties.AppearanceDisabled.Font = value;
        comboBox.Properties.AppearanceFocused.Options.UseFont = true;
        comboBox.Properties.AppearanceFocused.Font = value;
        comboBox.Properties.AppearanceReadOnly.Options.UseFont = true;
        comboBox.Properties.AppearanceReadOnly.Font = value;
        // Resize double images
        int iconSize = DrawingTools.GetIconSize(this.iconManager.IconSize);
        if (((ImageList)comboBox.Properties.SmallImages).ImageSize.Width != iconSize) {
          ((ImageList)comboBox.Properties.SmallImages).ImageSize = new System.Drawing.Size(iconSize, iconSize);
          ((ImageList)comboBox.Properties.LargeImages).ImageSize = new System.Drawing.Size(iconSize, iconSize);
        }
      }
    }

    public ComboBoxBehavior Behavior {
      get {
        return behavior;
      }
    }

    public bool HasBeenFilled {
      get {
        return hasBeenSelected;
      }
    }

    /// <summary>
    /// False only in FillAfterSelect mode before the first focus; every other behavior fills at
    /// once.
    /// </summary>
    public bool FillItems {
      get {
        if (behavior == ComboBoxBehavior.FillAfterSelect) {
          return hasBeenSelected;
        }
        else {
          return true;
        }
      }
    }

    /// <summary>
    /// Only null items created after a change show the new text.
    /// </summary>
    public string NullValueText {
      get {
        if (nullValueText != null) {
          return nullValueText;
        }
        else {
          return cstNullValueText;
        }
      }
      set {
        nullValueText = value;
      }
    }

    /// <summary>
    /// style.BackColor must have a value, since Value is read directly.
    /// </summary>
    public void SetStyle(Style style, BaseTransaction transaction) {
      BackColor = style.BackColor.Value;
      ForeColor = style.ForeColor;
      Font = style.Font;
    }

    /// <summary>
    /// Raised by user selection changes, with the combo as sender.
    /// </summary>
    public event EventHandler SelectedNodeChanged;
    public event EventHandler NodeSelectorGotFocus;
    public event EventHandler NodeSelectorLeave;
    /// <summary>
    /// Raised on the first focus in lazy mode, just before items are built from allNodesList.
    /// </summary>
    public event EventHandler ContentInvalidated;

    #endregion

    #region events

    /// <summary>
    /// Ctrl+V selects the first item whose description starts with the clipboard text, ignoring
    /// case, dropping one character from the end after each failed pass; e.g. pasting "Paris 2"
    /// against an item "Paris" fails twice and then matches "paris". With no match, the key is left
    /// unhandled.
    /// </summary>
    private void comboBox_KeyDown(object sender, KeyEventArgs e) {
      try {
        if (e.Control && (e.KeyCode == Keys.V)) {
          string text = Clipboard.GetText();
          if (text != null) {
            text = text.ToLower();
            while (text.Length > 0) {
              foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in comboBox.Properties.Items) {
                if (item.Description != null && item.Description.ToLower().StartsWith(text)) {
                  comboBox.SelectedItem = item;
                  e.Handled = true;
                  return;
                }
              }
              text = text.Substring(0, text.Length - 1);
            }
          }
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    private void comboBox_SelectedValueChanged(object sender, EventArgs args) {
      try {
        // Hidden combos and code-driven refreshes are ignored, so SelectedNodeChanged reflects
        // only visible, user-side changes; the comparison is by reference.
        if (comboBox.Visible && !this.isRefreshingContent) {
          var newSelectedNode = getSelectedNode();
          // If change produces a change in the selected item
          if (this.selectedNode != newSelectedNode) {
            // Change selected node an raise the autocommit if any
            this.selectedNode = newSelectedNode;
            if (this.SelectedNodeChanged != null) {
              this.SelectedNodeChanged.Invoke(comboBox, EventArgs.Empty);
            }
          }
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    /// <summary>
    /// In lazy mode the first focus sets hasBeenSelected, so FillItems becomes true, raises
    /// ContentInvalidated and builds the items under a wait cursor. A read-only combo passes focus
    /// on to the next control instead of raising NodeSelectorGotFocus.
    /// </summary>
    private void comboBox_GotFocus(object sender, EventArgs e) {
      try {
        if (!this.FillItems) {
          hasBeenSelected = true;
          // ComboBox fill lately updated for rapidity
          Cursor.Current = Cursors.WaitCursor;
          try {
            if (this.ContentInvalidated != null) {
              this.ContentInvalidated.Invoke(this, EventArgs.Empty);
            }
            this.updateComboBoxContent(allNodesList);
          }
          finally {
            Cursor.Current = Cursors.Default;
          }
        }
        if (comboBox.Properties.ReadOnly) {
          Control control = comboBox.GetNextControl(comboBox, true);
          if (control != null)
            control.Focus();
        }
        else {
          if (this.NodeSelectorGotFocus != null) {
            this.NodeSelectorGotFocus.Invoke(sender, e);
          }
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    /// <summary>
    /// Forwards the combo's Leave to NodeSelectorLeave subscribers; any exception is logged.
    /// </summary>
    private void comboBox_Leave(object sender, EventArgs e) {
      try {
        if (this.NodeSelectorLeave != null) {
          this.NodeSelectorLeave.Invoke(sender, e);
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    /// <summary>
    /// A right click with a node selected opens a context menu for that node, shifted 22 pixels
    /// left of the pointer.
    /// </summary>
    private void comboBox_MouseDown(object sender, MouseEventArgs e) {
      try {
        if (!(e.Button != MouseButtons.Right || selectedNode == null)) {
          contextMenu = new ComboBoxNodeContextMenu(comboBox.FindForm(), selectedNode, nodeDisplayer, wrappingWayVertex, comboBox.SelectedItem.ToString());
          contextMenu.Show(comboBox, (e.X - 22), e.Y);
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    /// <summary>
    /// Keeps the host panel exactly as tall as the combo.
    /// </summary>
    private void comboBox_Resize(object sender, EventArgs e) {
      try {
        if (comboBox.Parent.Height != comboBox.Height) {
          comboBox.Parent.Height = comboBox.Height;
        }
      }
      catch (Exception exc) {
        Log.CodeError(exc);
      }
    }

    /// <summary>
    /// Returns the vertex stored in Tag by createNewComboBox.
    /// </summary>
    private ISubVertex getVertexFromComboBox() {
      return (ISubVertex)comboBox.Tag;
    }

    private Kind getKindFromComboBox() {
      return getVertexFromComboBox().Kind;
    }

    /// <summary>
    /// The null item and an empty selection both give null.
    /// </summary>
    private Node getSelectedNode() {
      DevExpress.XtraEditors.Controls.ImageComboBoxItem item = comboBox.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
      if (item != null) {
        return item.Value as Node;
      }
      return null;
    }

    #endregion

    #region IPropertyGridControl members

    #region events

    /// <summary>
    /// Raised only through onResize.
    /// </summary>
    public event EventHandler Resize;

    private void onResize() {
      if (this.Resize != null) {
        this.Resize.Invoke(this, EventArgs.Empty);
      }
    }

    #endregion

    /// <summary>
    /// Shows or hides the panel and the combo together; the check against the combo's current
    /// visibility skips redundant changes.
    /// </summary>
    public bool Visible {
      set {
        if (this.Visible != value) {
          if (comboBox.Parent != null) {
            comboBox.Parent.Visible = value;
          }
          comboBox.Visible = value;
        }
      }
      get {
        return comboBox.Visible;
      }
    }

    public void Show() {
      this.Visible = true;
    }

    public void Hide() {
      this.Visible = false;
    }

    /// <summary>
    /// Reapplies read-only state only when the value actually changes.
    /// </summary>
    public bool ReadOnly {
      set {
        if (readOnly != value) {
          readOnly = value;
          refreshComboBoxEnability();
        }
      }
    }

    public int Height {
      get {
        return comboBox.Height;
      }
    }

    /// <summary>
    /// True once Init has stored a Kind.
    /// </summary>
    public bool Initialized {
      get {
        return this.wKind != null;
      }
    }

    public void Focus() {
      comboBox.Focus();
    }

    #endregion

    #region INodeSelectorControl members

    /// <summary>
    /// This selector can always be made editable.
    /// </summary>
    public bool AlwaysReadOnly {
      get {
        return false;
      }
    }

    #endregion

    #region IVertexControl Members

    /// <summary>
    /// The value is the selected node, or null when none or the null item is chosen.
    /// </summary>
    public object GetValue() {
      return this.SelectedNode;
    }

    public Control GetControl() {
      return this.MainControl;
    }

    public Control GetControlForMessages() {
      return this.MainControl;
    }

    #endregion IVertexControl Members

    #region IDisposable Members

    /// <summary>
    /// Runs the disposing path and suppresses finalization.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Event subscriptions are detached before the combo is disposed; setting comboBox to null
    /// makes later updateNodes calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        eventsManager.Dispose();
        clearImages();
        allNodesList.Clear();
        if (comboBox != null) {
          comboBox.Dispose();
          comboBox = null;
        }
      }
    }

    #endregion

    #region Internal classes

    /// <summary>
    /// Adapts the rule set's node comparer to combo items: identical items compare equal, null
    /// items come first, and otherwise their node values are compared within the given transaction.
    /// </summary>
    private class GetterExpressionComparer : IComparer<DevExpress.XtraEditors.Controls.ImageComboBoxItem> {
      private readonly Norrizo.Ralvivia.RuleSetProcessor.RuleSetTools.GetterExpressionComparer getterExpressionComparer;

      public GetterExpressionComparer(DataTypeGetter getter, HeapNode roleNode, BaseTransaction transaction) {
        this.getterExpressionComparer = new Norrizo.Ralvivia.RuleSetProcessor.RuleSetTools.GetterExpressionComparer(getter, roleNode, transaction);
      }

      #region IComparer<ImageComboBoxItem> Members

      public int Compare(DevExpress.XtraEditors.Controls.ImageComboBoxItem item1, DevExpress.XtraEditors.Controls.ImageComboBoxItem item2) {
        if (item1 == item2) {
          return 0;
        }
        if (item1 == null) {
          return -1;
        }
        if (item2 == null) {
          return 1;
        }
        return this.getterExpressionComparer.Compare((Node)item1.Value, (Node)item2.Value);
      }

      #endregion
    }

    #endregion

  }
}
