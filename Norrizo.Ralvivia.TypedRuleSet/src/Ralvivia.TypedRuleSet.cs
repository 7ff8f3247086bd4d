/*
 * Turns untyped WritableNodeSet nodes into typed wrappers bound to this rule set, with one
 * accessor per node kind. Each accessor passes a null node through as null. Otherwise it checks
 * the node against the matching entry of this.Structure with Is, and throws ArgumentException when
 * Is answers false. A node that passes is cast to the node class its wrapper takes (TreeNode,
 * LinkNode, OnlyNode or HeapNode) and handed, with this rule set, to that wrapper's static New.
 * The tree kinds and ForwardEdge are built through _InterfaceManager instead, and the result is
 * cast back to the requested type.
 */
using Norrizo.Ralvivia.TypedRuleSet;
namespace Norrizo.Ralvivia.TypedRuleSet {
  using System;
  using Norrizo.Ralvivia.Expression;
  using Norrizo.Ralvivia.WritableNodeSet;

  public partial class TypedRuleSet : IDisposable
  {
    /// <summary>
    /// Wraps a ConfiguredColumn node. A null node returns null instead of throwing, so a caller
    /// holding an optional node gets an optional wrapper back without a separate test.
    /// </summary>
    public ConfiguredColumn ConfiguredColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      // The null test runs before Is, so a null node never reaches the kind check and never raises
      // the ArgumentException below.
      if (writableNode == null) return null;
      // Is compares the node with this.Structure.ConfiguredColumn. Any node for which it answers
      // false stops here, before any cast is tried, with a message naming the expected kind.
      if (false == writableNode.Is(this.Structure.ConfiguredColumn)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ConfiguredColumn' Node as expected.");}
      // The type is fully qualified because, inside this class, the simple name ConfiguredColumn
      // in an expression finds this method rather than the type. The cast runs only after Is has
      // passed, so a node that passes Is but is not a TreeNode throws InvalidCastException, not
      // ArgumentException.
      return Norrizo.Ralvivia.TypedRuleSet.ConfiguredColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// Same null, check, cast and New sequence as ConfiguredColumn, except that a ConfiguredView is
    /// read as a LinkNode rather than a TreeNode.
    /// </summary>
    public ConfiguredView ConfiguredView(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ConfiguredView)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ConfiguredView' Node as expected.");}
      // The LinkNode cast is specific to this kind. Copying the TreeNode cast from the accessor
      // above would make every valid ConfiguredView node fail the cast.
      return Norrizo.Ralvivia.TypedRuleSet.ConfiguredView.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// ContentColumnTextStyle nodes are read as TreeNode, like ConfiguredColumn.
    /// </summary>
    public ContentColumnTextStyle ContentColumnTextStyle(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ContentColumnTextStyle)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ContentColumnTextStyle' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ContentColumnTextStyle.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ContributionLink is read as a LinkNode.
    /// </summary>
    public ContributionLink ContributionLink(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ContributionLink)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ContributionLink' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ContributionLink.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// ContributorNodeColumn is cast to OnlyNode. The other column kinds in this class
    /// (ConfiguredColumn, DisplayedColumn, FieldColumn, DataTypeGetterExpressionColumn) are
    /// TreeNode or LinkNode, so its cast cannot be shared with theirs.
    /// </summary>
    public ContributorNodeColumn ContributorNodeColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ContributorNodeColumn)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ContributorNodeColumn' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ContributorNodeColumnContributor is a LinkNode, although the ContributorNodeColumn accessor
    /// just above takes an OnlyNode.
    /// </summary>
    public ContributorNodeColumnContributor ContributorNodeColumnContributor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ContributorNodeColumnContributor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ContributorNodeColumnContributor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// CyclicalIncomingEvent is a TreeNode, while DeletingIncomingEvent further down is an
    /// OnlyNode. Each event kind keeps its own cast.
    /// </summary>
    public CyclicalIncomingEvent CyclicalIncomingEvent(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.CyclicalIncomingEvent)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'CyclicalIncomingEvent' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.CyclicalIncomingEvent.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DataProcessingLocation is read as a TreeNode. A null node gives null, and a node of another
    /// kind gives ArgumentException.
    /// </summary>
    public DataProcessingLocation DataProcessingLocation(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DataProcessingLocation)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DataProcessingLocation' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DataProcessingLocation.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DataSupervisor follows the TreeNode pattern. Its message names 'DataSupervisor', so a
    /// failing call shows which accessor rejected the node.
    /// </summary>
    public DataSupervisor DataSupervisor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DataSupervisor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DataSupervisor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DataSupervisor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// Wraps a DataType node, which is read as a TreeNode.
    /// </summary>
    public DataType DataType(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DataType)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DataType' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DataType.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DataTypeGetter is a TreeNode, but DataTypeGetterExpressionColumn right after it is a
    /// LinkNode. The two differ only by that cast.
    /// </summary>
    public DataTypeGetter DataTypeGetter(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DataTypeGetter)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DataTypeGetter' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// Wraps a DataTypeGetterExpressionColumn, read as a LinkNode.
    /// </summary>
    public DataTypeGetterExpressionColumn DataTypeGetterExpressionColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DataTypeGetterExpressionColumn)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DataTypeGetterExpressionColumn' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetterExpressionColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// DateTimeField is read as a TreeNode, as is its editor kind below.
    /// </summary>
    public DateTimeField DateTimeField(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DateTimeField)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DateTimeField' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DateTimeField.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DateTimeFieldEditor follows the same TreeNode sequence as DateTimeField.
    /// </summary>
    public DateTimeFieldEditor DateTimeFieldEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DateTimeFieldEditor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DateTimeFieldEditor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DateTimeFieldEditor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// Unlike the accessors above, DateTimeTreeKind is not built by a New on its own type.
    /// </summary>
    public DateTimeTreeKind DateTimeTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DateTimeTreeKind)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DateTimeTreeKind' Node as expected.");}
      // KindNew returns something that must be cast back to DateTimeTreeKind. If it returns an
      // object of another type, this cast throws InvalidCastException. A null result passes
      // through the cast as null.
      return (DateTimeTreeKind)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DateTimeTreeKindAccuracy uses its own New, not _InterfaceManager.KindNew, even though its
    /// name extends DateTimeTreeKind.
    /// </summary>
    public DateTimeTreeKindAccuracy DateTimeTreeKindAccuracy(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DateTimeTreeKindAccuracy)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DateTimeTreeKindAccuracy' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DecimalField is read as a TreeNode, mirroring DateTimeField.
    /// </summary>
    public DecimalField DecimalField(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DecimalField)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DecimalField' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DecimalField.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DecimalFieldEditor mirrors DateTimeFieldEditor, with a TreeNode cast.
    /// </summary>
    public DecimalFieldEditor DecimalFieldEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DecimalFieldEditor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DecimalFieldEditor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DecimalFieldEditor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DecimalTreeKind is built the same way as DateTimeTreeKind: the TreeNode goes to
    /// _InterfaceManager.KindNew, and the result is cast to the requested type.
    /// </summary>
    public DecimalTreeKind DecimalTreeKind(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DecimalTreeKind)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DecimalTreeKind' Node as expected.");}
      // The same rule holds as for DateTimeTreeKind: a KindNew result of another type throws here,
      // and a null result comes back as null.
      return (DecimalTreeKind)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.KindNew(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DeletingIncomingEvent is one of the non-edge kinds read as OnlyNode. CyclicalIncomingEvent
    /// above is a TreeNode.
    /// </summary>
    public DeletingIncomingEvent DeletingIncomingEvent(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DeletingIncomingEvent)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DeletingIncomingEvent' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// DeletingOutgoingNodeAction is read as a TreeNode.
    /// </summary>
    public DeletingOutgoingNodeAction DeletingOutgoingNodeAction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DeletingOutgoingNodeAction)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DeletingOutgoingNodeAction' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DeletingOutgoingNodeAction.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DisplayedColumn is a TreeNode, like ConfiguredColumn and unlike FieldColumn.
    /// </summary>
    public DisplayedColumn DisplayedColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DisplayedColumn)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DisplayedColumn' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DisplayedColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DoubleField follows the field pattern with a TreeNode cast.
    /// </summary>
    public DoubleField DoubleField(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DoubleField)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DoubleField' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DoubleField.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// DoubleFieldEditor is a TreeNode, as are the other editor kinds in this class.
    /// </summary>
    public DoubleFieldEditor DoubleFieldEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DoubleFieldEditor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DoubleFieldEditor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DoubleFieldEditor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// The null and Is checks are the same as in every other accessor. What sets this one apart is
    /// the node class in the cast below.
    /// </summary>
    public DsetaClass DsetaClass(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DsetaClass)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DsetaClass' Node as expected.");}
      // DsetaClass is the only kind in this class cast to HeapNode. Passing a node of another
      // class that still satisfies Is(Structure.DsetaClass) would throw InvalidCastException.
      return Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(this, (Norrizo.Ralvivia.WritableNodeSet.HeapNode)writableNode);
    }
    public DsetaClassFilter DsetaClassFilter(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DsetaClassFilter)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DsetaClassFilter' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFilter.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    public DsetaClassFiltering DsetaClassFiltering(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.DsetaClassFiltering)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'DsetaClassFiltering' Node as expected.");}
      // DsetaClassFiltering is a LinkNode, while DsetaClassFilter just above is a TreeNode. Do
      // not share a cast between them.
      return Norrizo.Ralvivia.TypedRuleSet.DsetaClassFiltering.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// Edge wraps a LinkNode. Each Forward accessor further down casts to OnlyNode instead, so Edge
    /// and the forward edge kinds do not share a cast.
    /// </summary>
    public Edge Edge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.Edge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'Edge' Node as expected.");}
      // The wrapper gets this rule set and the LinkNode, in the same argument order as every other
      // New here.
      return Norrizo.Ralvivia.TypedRuleSet.Edge.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// Editor is a TreeNode, like the typed editor kinds such as DateTimeFieldEditor.
    /// </summary>
    public Editor Editor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.Editor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'Editor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.Editor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ErrorMessage is read as a TreeNode.
    /// </summary>
    public ErrorMessage ErrorMessage(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ErrorMessage)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ErrorMessage' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ErrorMessage.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ExternalCall is read as a TreeNode.
    /// </summary>
    public ExternalCall ExternalCall(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ExternalCall)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ExternalCall' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ExternalCall.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ExternalFunction is a TreeNode, like Function at the end of the class.
    /// </summary>
    public ExternalFunction ExternalFunction(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ExternalFunction)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ExternalFunction' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ExternalFunction.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ExternalService is read as a TreeNode.
    /// </summary>
    public ExternalService ExternalService(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ExternalService)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ExternalService' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ExternalService.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ExternalServiceBase is a TreeNode and has its own Structure entry and its own check. A node
    /// of kind ExternalService passes this check only if Is accepts it for ExternalServiceBase.
    /// </summary>
    public ExternalServiceBase ExternalServiceBase(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ExternalServiceBase)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ExternalServiceBase' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// Field is a TreeNode.
    /// </summary>
    public Field Field(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.Field)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'Field' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.Field.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// FieldColumn is a LinkNode, while Field above is a TreeNode.
    /// </summary>
    public FieldColumn FieldColumn(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.FieldColumn)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'FieldColumn' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.FieldColumn.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// FieldEditor is a TreeNode, matching the other editor accessors.
    /// </summary>
    public FieldEditor FieldEditor(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.FieldEditor)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'FieldEditor' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.FieldEditor.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// FieldEvaluator is read as a LinkNode, not a TreeNode like Field and FieldEditor.
    /// </summary>
    public FieldEvaluator FieldEvaluator(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.FieldEvaluator)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'FieldEvaluator' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.FieldEvaluator.New(this, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)writableNode);
    }
    /// <summary>
    /// FontFamily is read as a TreeNode.
    /// </summary>
    public FontFamily FontFamily(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.FontFamily)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'FontFamily' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.FontFamily.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// FontStyle is read as a TreeNode.
    /// </summary>
    public FontStyle FontStyle(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.FontStyle)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'FontStyle' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.FontStyle.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
    /// <summary>
    /// ForwardEdge is built through _InterfaceManager.TypedEdgeNew, not through a New on its own
    /// type.
    /// </summary>
    public ForwardEdge ForwardEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardEdge' Node as expected.");}
      // The OnlyNode is passed to TypedEdgeNew, and the result is cast to ForwardEdge. A result of
      // another type throws InvalidCastException, and null comes back as null.
      return (ForwardEdge)Norrizo.Ralvivia.TypedRuleSet._InterfaceManager.TypedEdgeNew(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ForwardHeapEdge is an OnlyNode and is built by its own New, not by TypedEdgeNew.
    /// </summary>
    public ForwardHeapEdge ForwardHeapEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardHeapEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardHeapEdge' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ForwardHeapEdge.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ForwardLinkEdge is an OnlyNode, unlike Edge, which is a LinkNode.
    /// </summary>
    public ForwardLinkEdge ForwardLinkEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardLinkEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardLinkEdge' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ForwardLinkEdge.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ForwardOnlyEdge is read as an OnlyNode.
    /// </summary>
    public ForwardOnlyEdge ForwardOnlyEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardOnlyEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardOnlyEdge' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ForwardOnlyEdge.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ForwardStateEdge is read as an OnlyNode.
    /// </summary>
    public ForwardStateEdge ForwardStateEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardStateEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardStateEdge' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ForwardStateEdge.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// ForwardTreeEdge is an OnlyNode like the other forward edge kinds, even though its name
    /// refers to trees.
    /// </summary>
    public ForwardTreeEdge ForwardTreeEdge(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.ForwardTreeEdge)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'ForwardTreeEdge' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.ForwardTreeEdge.New(this, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)writableNode);
    }
    /// <summary>
    /// Function is read as a TreeNode. A null node returns null, and a node that Is rejects raises
    /// ArgumentException.
    /// </summary>
    public Function Function(Norrizo.Ralvivia.WritableNodeSet.Node writableNode) {
      if (writableNode == null) return null;
      if (false == writableNode.Is(this.Structure.Function)) {throw new System.ArgumentException("The provided WritableNodeSet Node is not a 'Function' Node as expected.");}
      return Norrizo.Ralvivia.TypedRuleSet.Function.New(this, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)writableNode);
    }
  }
}
