/*
 * Binds one property of a node to an editor control. Init stores the container, picks the property
 * node and asks the ColumnFactory builder chosen by EditorCode for a ColumnManager; it then adds
 * that manager's control and subscribes to events. Most members forward to that manager and return
 * a neutral value when there is none. The bound node comes from InvalidateColumnNode, which keeps
 * a node only if its kind matches UsableKind. In merged-parent-view mode, GetPropertyNode
 * recomputes that node on every call from SourceMergedViewColumn. Visibility, read-only state,
 * styles and mandatory checks all derive from that node, the container and the configured flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.Drawing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Gui;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetConstraints;
using DevExpress.XtraEditors;
using System.Windows;
using Color = System.Drawing.Color;
using ComboBoxBehavior = Norrizo.Ralvivia.RuleSetProcessor.ComboBoxBehavior;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using KeyKind = Norrizo.Ralvivia.WritableNodeSet.KeyKind;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using StringField = Norrizo.Ralvivia.Data.StringField;
using Style = Norrizo.Ralvivia.RuleSetProcessor.Style;
using SystemColors = System.Drawing.SystemColors;

namespace Norrizo.Ralvivia.ClientControls
{
/// <summary>
/// String-field manager that, after each reset, checks whether the displayed text names an existing
/// file and logs a warning if not; the value is still displayed unchanged.
/// </summary>
internal class FileBrowserColumnManager : StringFieldManager
{
  public FileBrowserColumnManager(Column column, StringField field, ITextBoxControl textBoxControl, BaseTransaction transaction)
    : base(column, field, textBoxControl, transaction)
  {
  }

  public override void ResetDisplayedValue(BaseTransaction transaction)
  {
    // The base reset runs first so that DisplayedValue already holds the fresh value being checked
    // below.
    base.ResetDisplayedValue(transaction);

    // The cast expects DisplayedValue to be a string or null; a null or empty path skips the
    // existence check.
    string fileName = (string)DisplayedValue;
    if (!string.IsNullOrEmpty(fileName) && !System.IO.File.Exists(fileName))
    {
      string message = string.Format(Internationalization.Properties.Resources.FileNotFoundBody, fileName);
      Log.Warning(message);
    }
  }
}

public class Column : IColumn, IDisposable
{
  public static readonly Color DefaultValueForeColor = Color.DarkGray;

  /// <summary>
  /// Holds the subscriptions made in Init so that Dispose can release them together.
  /// </summary>
  private EventsManager eventsManager = new EventsManager();
  /// <summary>
  /// Node whose property this column edits; null before Init, or when the current node's kind does
  /// not match UsableKind. Applicable, InsertMode and HasChanged all read it.
  /// </summary>
  private Node propertyNode = null;
  /// <summary>
  /// For clones this key gets a suffix appended by Clone, and IsACloneOf depends on the original
  /// key staying a prefix.
  /// </summary>
  private string uniqueColumnKey;
  /// <summary>
  /// Created in Init; stays null before Init, when the builder returns null, and after Dispose,
  /// which is why most members test it first.
  /// </summary>
  private ColumnManager columnManager;
  public ComboBoxBehavior ComboBoxBehavior = ComboBoxBehavior.AlwaysFill;

  public event EventHandler DisplayedValueChanged;
  public event EventHandler ColumnStateChanged;
  public event EventHandler ColumnContentsInvalidated;

  public DataTypeGetter DataTypeGetterSorter = null;

  public IStyleSelector StyleSelector = null;
  public HorizontalAlignment? TextAlignment = null;
  public HorizontalAlignment? HeaderTextAlignment = null;
  public bool ShowIcon = true;

  public string UniqueColumnKey
  {
    get
    {
      return uniqueColumnKey;
    }
    set
    {
      uniqueColumnKey = value;
    }
  }

  private Data.Kind usableKind;
  public Data.Kind UsableKind
  {
    get
    {
      return usableKind;
    }
    set
    {
      usableKind = value;
    }
  }

  private ColumnContainer columnContainer;
  public WritableNodeSet.WritableNodeSet WritableNodeSet;
  public UniqueChildMergedViewColumn SourceMergedViewColumn;
  public IKindFeature KindFeature;
  public KeyKind SecondKeyKind;
  public GetterExpressionCategory GetterExpressionCategory;
  public WritableNodeSet.Kind GetterExpressionReturnedKind;
  public string GetterExpressionCode;
  public string EditorCode;
  public string RsaKeyModulus;
  public string RsaKeyExponent;
  public bool IsDisplayed;
  public string DisplayingCondition;
	public bool IsDisplayedOnInsert;
  /// <summary>
  /// ComputeVisible casts this to BoolRoleSourceExpression, so it must be that type or null.
  /// </summary>
  public object ParsedDisplayingCondition;
  /// <summary>
  /// When true, the property node is re-resolved through SourceMergedViewColumn on each
  /// GetPropertyNode call, and ReadOnly checks the node's frozen state instead of the container's.
  /// </summary>
  public bool MergeParentView;

  public bool ReadOnlyOnInsert;
  public bool ReadOnlyOnUpdate;
  public int TextBoxLinesCount;
  public string TextBoxMask;

  public string Confirmation;
  public string Format;
  public bool AlphabeticalSorting;
  public bool TextFilteringEnabled;
 
  public IWritableNodeBaptizer NodeBaptizer;
  public bool UseColumnNodeBaptizer;
  public Object ParsedFormula;
  public string FormulaString;
  public ExpressionParser ExpressionParser;
  public INodeSelector NodeSelector;
  public List<ISubVertex> WrappingWayVertices;
  public string Name;
  public string Header;
  public string Description;

  public Norrizo.Ralvivia.RuleSetProcessor.Style KindDependantStyle;
  public string KindDependantHeader;
  public string KindDependantName;

  public Norrizo.Ralvivia.TypedRuleSet.Icon Icon;

  /// <summary>
  /// Requires Init to have set the container, otherwise throws ArgumentException; resolves against
  /// the container's core node.
  /// </summary>
  public Node GetPropertyNode()
  {
    if (columnContainer == null)
    {
      throw new ArgumentException("The columnContainer must not be null");
    }

    return GetPropertyNode(columnContainer.CoreNode);
  }

  /// <summary>
  /// In merged mode each call rebinds propertyNode from the view node returned by
  /// SourceMergedViewColumn, inside its own read transaction. If that lookup calls back in,
  /// isInvalidating makes the inner call return the current field instead of recursing. The finally
  /// block clears the flag even when the lookup throws. In other modes it returns whatever Init or
  /// InvalidateColumnNode last stored.
  /// </summary>
  public Node GetPropertyNode(Node coreNode)
  {
    if (MergeParentView == true)
    {
      if (isInvalidating == false)
      {
        isInvalidating = true;
        try
        {
          using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
          {

            Node viewNode = SourceMergedViewColumn.GetViewNode(coreNode, transaction);
            InvalidateColumnNode(viewNode, transaction);
          }
        }
        finally
        {
          isInvalidating = false;
        }
      }

    }
    
    
    
    return propertyNode;
  }

  /// <summary>
  /// Re-entrancy guard for GetPropertyNode's merged-mode rebinding.
  /// </summary>
  bool isInvalidating = false;

  /// <summary>
  /// Null when no usable kind is set; otherwise UsableKind converted through the node set.
  /// </summary>
  public WritableNodeSet.Kind Kind
  {
    get
    {
      if (UsableKind == null)
      {
        return null;
      }
      else
      {
        return WritableNodeSet.Convert(UsableKind);
      }
    }
  }

  public IColumnContainer ColumnContainer
  {
    get
    {
      return this.columnContainer;
    }
  }

  /// <summary>
  /// Keeps currentNode only when it is non-null and its kind passes the Is check against
  /// UsableKind; otherwise the binding is cleared. For example, a node of an unrelated kind leaves
  /// propertyNode null, so Applicable becomes false and InsertMode becomes true.
  /// </summary>
  public void InvalidateColumnNode(Node currentNode, BaseTransaction transaction)
  {
    Node newPropertyNode = null;
    
    if (currentNode != null && currentNode.Kind.Kind_.Is(UsableKind, transaction))
    {
      newPropertyNode = currentNode;
    }

    propertyNode = newPropertyNode;
  }

  public void RefreshControlStyle(BaseTransaction transaction)
  {
    if (columnManager != null)
    {
      columnManager.RefreshControlStyle(transaction);
    }
  }

  /// <summary>
  /// Opens its own read transaction on each access; callers that already hold a transaction can use
  /// ComputeVisible directly.
  /// </summary>
  public bool Visible
  {
    get
    {
      using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.WritableNodeSet.NodeSet))
      {
        return ComputeVisible(transaction);
      }
    }
  }

  /// <summary>
  /// In merged mode this read also rebinds the property node through GetPropertyNode.
  /// </summary>
  public bool Applicable
  {
    get
    {
      return (GetPropertyNode() != null);
    }
  }

  public string ToolTipCaption
  {
    get
    {
      return Description;
    }
  }

  /// <summary>
  /// A frozen state forces read-only first: in merged mode the bound node's, otherwise the
  /// container's or its group box's. Without such a lock, the insert or update flag decides. A
  /// non-merged column without a container goes straight to the flags.
  /// </summary>
  public bool ReadOnly
  {
    get
    {
      if (MergeParentView == true)
      {
        Node propertyNode = GetPropertyNode();
        if (propertyNode != null && propertyNode.IsFrozen())
        {
          return true;
        }
      }
      else
      {
        if (columnContainer != null && (columnContainer.IsFrozen || columnContainer.GroupBox.ReadOnly))
        {
          return true;
        }
      }

      if (InsertMode == true)
      {
        return ReadOnlyOnInsert;
      }
      else
      {
        return ReadOnlyOnUpdate;
      }
    }
  }

  /// <summary>
  /// True when no node is bound or the bound node is detached, meaning not yet stored. In merged
  /// mode each GetPropertyNode call here rebinds again.
  /// </summary>
  public bool InsertMode
  {
    get
    {
      return (GetPropertyNode() == null || GetPropertyNode().IsDetached);
    }
  }

  public void ResetStyles(BaseTransaction transaction)
  {
    if (columnManager != null)
    {
      columnManager.ResetStyles(transaction);
    }
  }

  public Style GetHeaderStyle(BaseTransaction transaction)
  {
    if (columnContainer == null)
    {
      throw new ArgumentException("The columnContainer must not be null");
    }

    return GetHeaderStyle(this.columnContainer.RoleNode, this.columnContainer.GroupBox.HeaderFont, transaction);
  }

  /// <summary>
  /// Uses the selector's header style only when both a bound node and a selector exist. Otherwise
  /// it builds a default from themeFont, the container's default font style and its default fore
  /// colour. A missing back colour becomes transparent, and the font size is always taken from
  /// themeFont. The fallback reads columnContainer, so Init must have run even when this overload
  /// is called directly.
  /// </summary>
  public Style GetHeaderStyle(HeapNode roleNode, Font themeFont, BaseTransaction transaction)
  {
    Style returnedStyle;

    if (GetPropertyNode() == null)
    {
      returnedStyle = null;
    }
    else if (StyleSelector == null)
    {
      returnedStyle = null;
    }
    else
    {
      returnedStyle = StyleSelector.GetHeaderStyle(GetPropertyNode(), roleNode, transaction);
    }

    if (returnedStyle == null)
    {
      returnedStyle = new Norrizo.Ralvivia.RuleSetProcessor.Style();

      returnedStyle.Font = themeFont;
      returnedStyle.Font = FontManager.GetFont(returnedStyle.Font, columnContainer.DefaultFontStyle);
      returnedStyle.ForeColor = columnContainer.DefaultForeColor;
    }

    if (returnedStyle.BackColor == null)
    {
      returnedStyle.BackColor = System.Drawing.Color.Transparent;
    }

    returnedStyle.FontSize = themeFont.SizeInPoints;

    return returnedStyle;
  }

  public Style GetStyle(BaseTransaction transaction)
  {
    if (columnContainer == null)
    {
      throw new ArgumentException("The columnContainer must not be null");
    }

    return GetStyle(this.columnContainer.RoleNode, this.columnContainer.GroupBox.HeaderFont, transaction);
  }

  /// <summary>
  /// Same selection as GetHeaderStyle, but the fallback font starts from Control.DefaultFont and a
  /// missing back colour becomes the window colour. Afterwards a status colour may override the
  /// background.
  /// </summary>
  public Style GetStyle(HeapNode roleNode, Font themeFont, BaseTransaction transaction)
  {
    Style returnedStyle;

    if (GetPropertyNode() == null)
    {
      returnedStyle = null;
    }
    else if (StyleSelector == null)
    {
      returnedStyle = null;
    }
    else
    {
      returnedStyle = StyleSelector.GetStyle(GetPropertyNode(), roleNode, transaction);
    }

    if (returnedStyle == null)
    {
      returnedStyle = new Norrizo.Ralvivia.RuleSetProcessor.Style();

      returnedStyle.Font = FontManager.GetFont(Control.DefaultFont, columnContainer.DefaultFontStyle);
      returnedStyle.ForeColor = columnContainer.DefaultForeColor;
    }

    if (returnedStyle.BackColor == null)
    {
      returnedStyle.BackColor = SystemColors.Window;
    }

    returnedStyle.FontSize = themeFont.SizeInPoints;

    // Column statuses
    if (propertyNode != null && !propertyNode.IsDetached)
    {
      // Status colours apply only to a bound, stored node and replace the background. A colour
      // whose R+G+B exceeds 382 (about half of 765) counts as light. If background and text are
      // both light or both dark, the text becomes black on light and white on dark. For example, a
      // yellow background (255,255,0) sums to 510, so it is light; black text (0) is left as is,
      // while white text (765) becomes black.
      Color? foreColor = columnContainer.columnsStatusUpdater.GetColumnStatusColor(this);
      if (foreColor != null)
      {
        returnedStyle.BackColor = foreColor;
        bool light = (foreColor.Value.R + foreColor.Value.G + foreColor.Value.B > 382);
        bool lightText = (returnedStyle.ForeColor.R + returnedStyle.ForeColor.G + returnedStyle.ForeColor.B > 382);
		if (light == lightText)
        {
          returnedStyle.ForeColor = light ? Color.Black : Color.White;
        }
      }
    }

    return returnedStyle;
  }

  /// <summary>
  /// The container is stored first because createColumnManager and the subscriptions below need it.
  /// Non-merged columns bind their node now, while merged ones bind lazily in GetPropertyNode.
  /// ResetValues is always handled, but manager events are forwarded only when the container is not
  /// always read-only.
  /// </summary>
  public void Init(IColumnContainer columnContainer, Node currentNode, BaseTransaction transaction)
  {
    this.columnContainer = (ColumnContainer)columnContainer;

    if (MergeParentView == false)
    {
      InvalidateColumnNode(currentNode, transaction);
    }

    columnManager = createColumnManager(this.columnContainer.ColumnFactory, transaction);

    if (columnManager != null)
    {
      columnManager.AddControlIn(transaction);

      eventsManager.Register(this.columnContainer, "ResetValues", new EventHandler(groupBox_ResetValues));

      if (this.columnContainer.AlwaysReadOnly == false)
      {
        eventsManager.Register(columnManager, "DisplayedValueChanged", new EventHandler(columnManager_DisplayedValueChanged));
        eventsManager.Register(columnManager, "ColumnStateChanged", new EventHandler(columnManager_ColumnStateChanged));
        eventsManager.Register(columnManager, "ColumnContentsInvalidated", new EventHandler(columnManager_FiltersInvalidated));
      }
    }
  }

  /// <summary>
  /// The builder is selected by EditorCode; a null result leaves the column without a control, and
  /// the null-checked members then return defaults.
  /// </summary>
  private ColumnManager createColumnManager(ColumnFactory factory, BaseTransaction transaction)
  {
    IColumnManagerBuilder builder = factory.GetBuilder(this.EditorCode);
    return builder.CreateManager(this, factory.ColumnFactoryType, factory.ControlMessageManager, factory.ViewDisplayerIconManager, transaction);
  }

  public void OnTransactionCommitted(BaseTransaction transaction)
  {
    if (columnManager != null)
    {
      columnManager.OnTransactionCommitted(transaction);
    }
  }

  /// <summary>
  /// Returns the text form of the manager's displayed value, or an empty string when that value is
  /// null.
  /// </summary>
  public string GetPrintableValue(HeapNode roleNode, IWritableNodeBaptizer nodeBaptizer)
  {
    String s = "";
    Object obj = this.columnManager.DisplayedValue;

    if (obj != null)
      s = this.columnManager.DisplayedValue.ToString();

    return s;
  }

  public object DisplayedValue
  {
    get
    {
      if (columnManager == null)
      {
        return null;
      }
      else
      {
        return columnManager.DisplayedValue;
      }
    }
  }

  /// <summary>
  /// Reads as Unchanged when there is no manager; a set is ignored in that case.
  /// </summary>
  public ColumnState ColumnState
  {
    get
    {
      if (columnManager == null)
      {
        return ColumnState.Unchanged;
      }
      else
      {
        return columnManager.ColumnState;
      }
    }
    set
    {
      if (columnManager != null)
      {
        columnManager.ColumnState = value;
      }
    }
  }

  public string NameIndexer(BaseTransaction transaction)
  {
    if (columnManager == null)
    {
      return null;
    }
    else
    {
      return columnManager.NameIndexer(transaction);
    }
  }

  public void OnAnyDisplayedValueChanged(BaseTransaction transaction)
  {
    if (columnManager != null)
    {
      columnManager.OnAnyDisplayedValueChanged(transaction);
    }
  }

  public void OnColumnControlValidated(BaseTransaction transaction)
  {
    if (columnManager != null)
    {
      columnManager.OnColumnControlValidated(transaction);
    }
  }

  /// <summary>
  /// A column without a manager, or one hidden under ComputeVisible, is never mandatory.
  /// </summary>
  public bool IsMandatory(BaseTransaction transaction)
  {
    if (columnManager == null || !ComputeVisible(transaction))
    {
      return false;
    }
    else
    {
      return columnManager.IsMandatory(transaction);
    }
  }

  public bool IsCollapsable(BaseTransaction transaction)
  {
    return !IsMandatory(transaction);
  }

  /// <summary>
  /// Null when there is no manager or the column is hidden; visibility is checked through Visible,
  /// which opens its own transaction.
  /// </summary>
  public String Error
  {
    get
    {
      if (columnManager == null || !Visible)
      {
        return null;
      }
      else
      {
        return columnManager.Error;
      }
    }
  }

  /// <summary>
  /// An unbound or uninitialised column reports no change. A detached, still-unsaved node always
  /// counts as changed; otherwise the manager compares values.
  /// </summary>
  public bool HasChanged(BaseTransaction transaction)
  {
    if (propertyNode == null || columnContainer == null)
      return false;

    if (propertyNode.IsDetached)
    {
      return true;
    }
    else
    {
      if (columnManager == null)
      {
        return false;
      }
      else
      {
        return columnManager.HasChanged(transaction);
      }
    }
  }

  /// <summary>
  /// Clears only for a bound node that is already stored; in insert mode there is nothing to clear.
  /// </summary>
  public void ClearBuffer(BaseTransaction transaction)
  {
    if (columnManager != null && columnManager != null && !this.InsertMode && this.GetPropertyNode() != null)
    {
      columnManager.ClearBuffer(transaction);
    }
  }

  /// <summary>
  /// Re-raises the manager event with this column as sender; a subscriber's exception is logged
  /// rather than propagated back into the manager.
  /// </summary>
  void columnManager_ColumnStateChanged(object sender, EventArgs e)
  {
    try
    {
      if (ColumnStateChanged != null)
      {
        ColumnStateChanged(this, e);
      }
    }
    catch (Exception ex)
    {
      Log.CodeError(ex);
    }
  }

  void columnManager_DisplayedValueChanged(object sender, EventArgs e)
  {
    try
    {
      if (DisplayedValueChanged != null)
      {
        DisplayedValueChanged(this, e);
      }
    }
    catch (Exception ex)
    {
      Log.CodeError(ex);
    }
  }

  void columnManager_FiltersInvalidated(object sender, EventArgs e)
  {
    try
    {
      if (ColumnContentsInvalidated != null)
      {
        ColumnContentsInvalidated(this, e);
      }
    }
    catch (Exception ex)
    {
      Log.CodeError(ex);
    }
  }

  /// <summary>
  /// On a container reset, an always-read-only column with a KindFeature redisplays the manager's
  /// buffered value, while every other column re-reads its value. Application errors and other
  /// exceptions are logged separately, and none escape the event.
  /// </summary>
  void groupBox_ResetValues(object sender, EventArgs e)
  {
    try
    {
      if (columnManager != null)
      {
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          if (this.columnContainer.AlwaysReadOnly == true && KindFeature != null)
          {
            columnManager.SetDisplayedValue(columnManager.BufferedValue, transaction);
          }
          else
          {
            columnManager.ResetDisplayedValue(transaction);
          }
        }
      }
    }
    catch (ApplicationErrorException exc)
    {
      Log.DsetaError(exc);
    }
    catch (Exception ex)
    {
      Log.CodeError(ex);
    }
  }

  /// <summary>
  /// Calls the manager without a null check, so Init must have produced one.
  /// </summary>
  public void RefreshGuiMessages(BaseTransaction transaction)
  {
    columnManager.EnforceUpdateOnMessages(transaction);
  }

  public void Focus()
  {
    if (columnManager != null)
    {
      columnManager.Focus();
    }
  }

  public void FlushContent()
  {
    columnManager.Flush();
  }

  /// <summary>
  /// Without a manager only IsDisplayed counts. Otherwise the checks run in this order: an unbound
  /// column is hidden; a detached node with IsDisplayedOnInsert is shown regardless of the rest;
  /// IsDisplayed false hides the column; a condition is then evaluated against the role node and
  /// property node, with a null result meaning shown. For example, IsDisplayed false and
  /// IsDisplayedOnInsert true on a new node gives visible.
  /// </summary>
  public bool ComputeVisible(BaseTransaction transaction)
  {
    if (columnManager == null)
    {
      return IsDisplayed;
    }
    else
    {
      if (Applicable == false)
      {
        return false;
      }

      if (propertyNode.IsDetached && IsDisplayedOnInsert)
      {
        return true;
      }

      if (IsDisplayed == false)
      {
        return false;
      }

      if (ParsedDisplayingCondition != null)
      {
        bool? result = ((BoolRoleSourceExpression)ParsedDisplayingCondition).Evaluate(columnContainer.RoleNode, propertyNode, transaction);
        return result ?? true;
      }


      return true;
    }
  }




  /// <summary>
  /// Copies configuration by reference, so selectors, parsed expressions and the vertex list are
  /// shared. Container, manager, bound node and subscriptions are not copied, so the clone needs
  /// its own Init. RsaKeyModulus, RsaKeyExponent, UseColumnNodeBaptizer, KindDependantHeader and
  /// KindDependantName are left at their defaults.
  /// </summary>
  public Column Clone(UniqueChildMergedViewColumn uniqueChildMergeViewColumn, RuleSetProcessor.GuiWay.SubVertex bindedVertex)
  {
    Column clone = new Column();

    clone.WritableNodeSet = this.WritableNodeSet;
    clone.UsableKind = this.UsableKind;
    clone.KindFeature = this.KindFeature;
    clone.SecondKeyKind = this.SecondKeyKind;
    clone.GetterExpressionCategory = this.GetterExpressionCategory;
    clone.GetterExpressionReturnedKind = this.GetterExpressionReturnedKind;
    clone.GetterExpressionCode = this.GetterExpressionCode;
    clone.IsDisplayed = this.IsDisplayed;
    clone.IsDisplayedOnInsert = this.IsDisplayedOnInsert;
    clone.DisplayingCondition = this.DisplayingCondition;
    clone.ParsedDisplayingCondition = this.ParsedDisplayingCondition;
    clone.Name = this.Name;
    clone.Header = this.Header;
    clone.Description = this.Description;
    clone.EditorCode = this.EditorCode;
    clone.NodeBaptizer = this.NodeBaptizer;
    clone.NodeSelector = this.NodeSelector;
    clone.ComboBoxBehavior = this.ComboBoxBehavior;
    clone.DataTypeGetterSorter = this.DataTypeGetterSorter;
    clone.StyleSelector = this.StyleSelector;
    clone.ExpressionParser = this.ExpressionParser;
    clone.FormulaString = this.FormulaString;
    clone.ReadOnlyOnInsert = this.ReadOnlyOnInsert;
    clone.ReadOnlyOnUpdate = this.ReadOnlyOnUpdate;
    clone.TextAlignment = this.TextAlignment;
    clone.HeaderTextAlignment = this.HeaderTextAlignment;
    clone.TextBoxLinesCount = this.TextBoxLinesCount;
    clone.TextBoxMask = this.TextBoxMask;
    clone.Confirmation = this.Confirmation;
    clone.Format = this.Format;
    clone.ParsedFormula = this.ParsedFormula;
    clone.WrappingWayVertices = this.WrappingWayVertices;
    clone.MergeParentView = this.MergeParentView;
    // The resulting key is the original key followed by the vertex GUID and the clone number,
    // which keeps the original as a prefix for IsACloneOf.
    clone.UniqueColumnKey = this.UniqueColumnKey + "BindedVertex[" + bindedVertex.Guid + "]; [Clone" + uniqueChildMergeViewColumn.CloneNumber + "]";
    clone.KindDependantStyle = this.KindDependantStyle;
    clone.ShowIcon = this.ShowIcon;
    clone.AlphabeticalSorting = this.AlphabeticalSorting;
    clone.TextFilteringEnabled = this.TextFilteringEnabled;
    clone.Icon = this.Icon;
    clone.SourceMergedViewColumn = this.SourceMergedViewColumn;

    return clone;
  }

  /// <summary>
  /// Prefix test on UniqueColumnKey, so a column also counts as a clone of itself; anything that is
  /// not a Column gives false.
  /// </summary>
  public bool IsACloneOf(IColumn anotherColumn)
  {
    if (anotherColumn is Column)
    {
      Column anotherHeapColumn = (Column)anotherColumn;
      return this.UniqueColumnKey.StartsWith(anotherHeapColumn.UniqueColumnKey);
    }
    else
    {
      return false;
    }
  }

  /// <summary>
  /// Releases the subscriptions, disposes the manager and drops the bound node; afterwards the
  /// manager-forwarding members behave as before Init.
  /// </summary>
  public void Dispose()
  {
    this.eventsManager.Dispose();

    if (columnManager != null)
    {
      columnManager.Dispose();
      columnManager = null;
    }

    propertyNode = null;
  }

  /// <summary>
  /// Picks the first description available, in this order: the manager's name indexer, then kind
  /// and feature codes, then kind code plus getter expression, then the default object text.
  /// </summary>
  public string ToString(BaseTransaction transaction)
  {
    if (!string.IsNullOrEmpty(NameIndexer(transaction)))
    {
      return NameIndexer(transaction) + " [" + this.GetType().Name + "]";
    }

    if (KindFeature != null)
    {
      return KindFeature.Kind.GetCode(transaction) + "." + KindFeature.GetCode(transaction) + " [" + this.GetType().Name + "]";
    }

    if (Kind != null && !string.IsNullOrEmpty(GetterExpressionCode))
    {
      return Kind.Code + "." + GetterExpressionCode + " [" + this.GetType().Name + "]";
    }

    return base.ToString();
  }
}
}
