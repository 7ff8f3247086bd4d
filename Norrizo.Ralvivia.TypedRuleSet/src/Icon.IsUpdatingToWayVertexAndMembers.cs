/*
 * Presents one icon node of a typed rule set through typed properties. Each Is test opens a read
 * transaction on the rule set's node set and compares the node's key string with one fixed name.
 * The derived flags evaluate expressions from the rule set's global icon definitions inside such a
 * transaction. Code and Image read and write the tree node directly, without opening a transaction
 * here. Each edge member walks the node's children along one structure link, wraps every child in
 * its typed object and gathers them into a typed collection.
 */
#region Using directives

using System.Collections.Generic;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;

#endregion

namespace Norrizo.Ralvivia.TypedRuleSet {
  public partial class Icon : __TypedRuleSetObject {


    #region "Properties"

    #region "Member Properties"

    /// <summary>
    /// The transaction lives only for this getter and is disposed before the bool returns. The
    /// string comparison is ordinal and case sensitive, so a key of
    /// "updatingoutgoingonlynodeaction" gives false.
    /// </summary>
    public bool IsUpdatingOutgoingOnlyNodeAction {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "UpdatingOutgoingOnlyNodeAction";
        }
      }
    }

    public bool IsUpdatingOutgoingTreeNodeAction {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "UpdatingOutgoingTreeNodeAction";
        }
      }
    }

    public bool IsUpdatingTreeOutDse {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "UpdatingTreeOutDse";
        }
      }
    }

    /// <summary>
    /// Each Is test compares against a different literal, so at most one of them is true for a
    /// given key, and a key that matches none makes them all false.
    /// </summary>
    public bool IsView {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "View";
        }
      }
    }

    public bool IsViewConditionalNodeIcon {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "ViewConditionalNodeIcon";
        }
      }
    }

    public bool IsViewConditionalNodeLabelStyle {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "ViewConditionalNodeLabelStyle";
        }
      }
    }

    public bool IsWarningMessage {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "WarningMessage";
        }
      }
    }

    public bool IsWayVertex {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          return this.Node.GetStringFromKeys(t) == "WayVertex";
        }
      }
    }

    /// <summary>
    /// The tree node's key is cast to string, so a null key gives null and a key of another type
    /// throws InvalidCastException. The setter changes the key through UpdateKey.
    /// </summary>
    public string Code {
      get {
        return (string)this.TreeNode.Key;
      }
      set {
        this.TreeNode.UpdateKey(value);
      }
    }

    /// <summary>
    /// Root is not kept per icon: every icon of the same rule set returns the Root that the rule
    /// set holds.
    /// </summary>
    public Root Root {
      get {
        return this.typedRuleSet.Root;
      }
    }

    /// <summary>
    /// Reads the Icon__Image field by its structure key. The setter also passes the rule set's
    /// RoleNode along with the value. A stored value that is not a byte array makes the cast throw,
    /// while null stays null.
    /// </summary>
    public byte[] Image {
      get {
        return (byte[])this.TreeNode[this.typedRuleSet.Structure.Icon__Image];
      }
      set {
        this.TreeNode[this.typedRuleSet.Structure.Icon__Image, this.typedRuleSet.RoleNode] = value;
      }
    }

    #endregion Member Properties


    #region Derived Fields

    /// <summary>
    /// The expression yields bool?. A null result is treated as an application error instead of
    /// false, so callers get an ApplicationErrorException rather than a silent default. The throw
    /// happens inside the using block, so the transaction is still disposed.
    /// </summary>
    public bool IsRuleSetIcon {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          bool? result = this.typedRuleSet.Global.Icon.IsRuleSetIconExpression.Evaluate(this.Node, t);
          if (result.HasValue) {
            return result.Value;
          } else {
            throw new ApplicationErrorException("Evaluation of bool IsRuleSetIcon should not return null");
          }
        }
      }
    }
    public bool IsAccessingIcon {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          bool? result = this.typedRuleSet.Global.Icon.IsAccessingIconExpression.Evaluate(this.Node, t);
          if (result.HasValue) {
            return result.Value;
          } else {
            throw new ApplicationErrorException("Evaluation of bool IsAccessingIcon should not return null");
          }
        }
      }
    }
    /// <summary>
    /// Works the same way as IsRuleSetIcon, using its own expression. Every read opens a fresh
    /// transaction and evaluates the expression again; nothing is cached.
    /// </summary>
    public bool IsDualIcon {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          bool? result = this.typedRuleSet.Global.Icon.IsDualIconExpression.Evaluate(this.Node, t);
          if (result.HasValue) {
            return result.Value;
          } else {
            throw new ApplicationErrorException("Evaluation of bool IsDualIcon should not return null");
          }
        }
      }
    }
    public bool IsApplicationIcon {
      get {
        using (ReadableUsableTransaction t = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet)) {
          bool? result = this.typedRuleSet.Global.Icon.IsApplicationIconExpression.Evaluate(this.Node, t);
          if (result.HasValue) {
            return result.Value;
          } else {
            throw new ApplicationErrorException("Evaluation of bool IsApplicationIcon should not return null");
          }
        }
      }
    }
    #endregion Derived Fields

    #region Edges

    /// <summary>
    /// Finds this icon's child along IconFiltering__Icon whose other end is the given filter's
    /// node, then wraps it. The value from Child goes to IconFiltering.New unchecked, so what
    /// happens when no such link exists depends on Node.Child.
    /// </summary>
    public IconFiltering IconFiltering(IconFilter iconFilter) {
      LinkNode e = this.Node.Child(this.typedRuleSet.Structure.IconFiltering__Icon, iconFilter.Node);
      IconFiltering result = Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this.typedRuleSet, e);
      return result;
    }

    /// <summary>
    /// Builds a new list on every read, so the collection is a snapshot of the links at that
    /// moment. With no links it is an empty IconFilterings, not null.
    /// </summary>
    public IconFilterings IconFilterings {
      get {
        List<IconFiltering> all = new List<IconFiltering>();
        foreach (LinkNode i in this.Node.Children(this.typedRuleSet.Structure.IconFiltering__Icon)) {
          all.Add(Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this.typedRuleSet, i));
        }
        return new IconFilterings(this.typedRuleSet, all);
      }
    }

    /// <summary>
    /// Creates a new IconFiltering child that links this icon to iconFilter and returns its
    /// wrapper. IconFiltering(iconFilter) can fetch the same link afterwards.
    /// </summary>
    public IconFiltering InsertIconFiltering(IconFilter iconFilter) {
      LinkNode e = this.Node.InsertChild(this.typedRuleSet.Structure.IconFiltering, this.typedRuleSet.Structure.IconFiltering__Icon, iconFilter.Node);
      return Norrizo.Ralvivia.TypedRuleSet.IconFiltering.New(this.typedRuleSet, e);
    }

    public Themes Themes_By_Window {
      get {
        // The children along Theme__WindowIcon are the themes that refer to this icon as their
        // window icon.
        return new Themes(typedRuleSet, Themes_By_Window_Convert(this.Node.Children(typedRuleSet.Structure.Theme__WindowIcon)));
      }
    }

    /// <summary>
    /// Each node is cast to TreeNode, so a child of another node kind would throw
    /// InvalidCastException. An empty sequence gives an empty list.
    /// </summary>
    private List<Theme> Themes_By_Window_Convert(IEnumerable<Node> kindNodes) {
      List<Theme> all = new List<Theme>();
      foreach (Node n in kindNodes) {
        all.Add(Theme.New(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    public Kinds WithNodeIconKinds {
      get {
        return new Kinds(typedRuleSet, WithNodeIconKinds_Convert(this.Node.Children(typedRuleSet.Structure.Kind__NodeIcon)));
      }
    }

    /// <summary>
    /// Kinds are built through _InterfaceManager.KindNew rather than a New method on the wrapped
    /// type, unlike the themes above.
    /// </summary>
    private List<Kind> WithNodeIconKinds_Convert(IEnumerable<Node> kindNodes) {
      List<Kind> all = new List<Kind>();
      foreach (Node n in kindNodes) {
        all.Add(_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    public Kinds WithGroupingNodeIconKinds {
      get {
        return new Kinds(typedRuleSet, WithGroupingNodeIconKinds_Convert(this.Node.Children(typedRuleSet.Structure.Kind__GroupingNodeIcon)));
      }
    }

    private List<Kind> WithGroupingNodeIconKinds_Convert(IEnumerable<Node> kindNodes) {
      List<Kind> all = new List<Kind>();
      foreach (Node n in kindNodes) {
        all.Add(_InterfaceManager.KindNew(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    /// <summary>
    /// The children along ConditionalNodeIcon__Icon are wrapped one by one, in the order Children
    /// yields them.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons {
      get {
        return new ConditionalNodeIcons(typedRuleSet, ConditionalNodeIcons_Convert(this.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon__Icon)));
      }
    }

    private List<ConditionalNodeIcon> ConditionalNodeIcons_Convert(IEnumerable<Node> kindNodes) {
      List<ConditionalNodeIcon> all = new List<ConditionalNodeIcon>();
      foreach (Node n in kindNodes) {
        all.Add(ConditionalNodeIcon.New(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    public ViewConditionalNodeIcons ViewConditionalNodeIcons {
      get {
        return new ViewConditionalNodeIcons(typedRuleSet, ViewConditionalNodeIcons_Convert(this.Node.Children(typedRuleSet.Structure.ViewConditionalNodeIcon__Icon)));
      }
    }

    /// <summary>
    /// Follows the same cast-and-wrap pattern as the other converters, this time through
    /// ViewConditionalNodeIcon.New.
    /// </summary>
    private List<ViewConditionalNodeIcon> ViewConditionalNodeIcons_Convert(IEnumerable<Node> kindNodes) {
      List<ViewConditionalNodeIcon> all = new List<ViewConditionalNodeIcon>();
      foreach (Node n in kindNodes) {
        all.Add(ViewConditionalNodeIcon.New(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    public Triggers Triggers {
      get {
        return new Triggers(typedRuleSet, Triggers_Convert(this.Node.Children(typedRuleSet.Structure.Trigger__Icon)));
      }
    }

    /// <summary>
    /// Each trigger that refers to this icon through Trigger__Icon is wrapped as a Trigger.
    /// </summary>
    private List<Trigger> Triggers_Convert(IEnumerable<Node> kindNodes) {
      List<Trigger> all = new List<Trigger>();
      foreach (Node n in kindNodes) {
        all.Add(Trigger.New(this.typedRuleSet, (TreeNode)n));
      }
      return all;
    }

    public ForwardEdges WithAlternativeGroupingNodeForwardEdges {
      get {
        return new ForwardEdges(typedRuleSet, WithAlternativeGroupingNodeForwardEdges_Convert(this.Node.Children(typedRuleSet.Structure.ForwardEdge__AlternativeGroupingNodeIcon)));
      }
    }

    private List<ForwardEdge> WithAlternativeGroupingNodeForwardEdges_Convert(IEnumerable<Node> kindNodes) {
      List<ForwardEdge> all = new List<ForwardEdge>();
      foreach (Node n in kindNodes) {
        // The node is cast to OnlyNode for TypedEdgeNew, and the result is cast to ForwardEdge. If
        // the factory returned another typed edge class, this cast would throw
        // InvalidCastException.
        all.Add((ForwardEdge)_InterfaceManager.TypedEdgeNew(this.typedRuleSet, (OnlyNode)n));
      }
      return all;
    }

    public Views Views_By_AlternativeNode {
      get {
        return new Views(typedRuleSet, Views_By_AlternativeNode_Convert(this.Node.Children(typedRuleSet.Structure.View__AlternativeNodeIcon)));
      }
    }

    private List<View> Views_By_AlternativeNode_Convert(IEnumerable<Node> kindNodes) {
      List<View> all = new List<View>();
      foreach (Node n in kindNodes) {
        // Unlike the tree-node converters, View children are cast to LinkNode, so the
        // View__AlternativeNodeIcon children must be link nodes or the cast throws.
        all.Add(View.New(this.typedRuleSet, (LinkNode)n));
      }
      return all;
    }

    #endregion Edges
    #endregion Properties
  }
}
