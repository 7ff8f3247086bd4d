/*
 * Determines, for one formula-bearing string field of the rule-set structure and optionally the
 * node that holds the formula, which operation context applies and which kinds an expression in
 * that field may refer to as caller, root, reference, current and target. The constructor stores
 * the rule set and field and then calls RetrieveContext, whose result is stored in
 * contextDefinition. RetrieveContext first checks the node against the field's kind, then walks
 * one else-if chain keyed on the field. Each matching branch converts the writable node to its
 * typed rule-set counterpart and fills local kinds through convert, FindKind or the
 * ParsedOutgoingAction helpers. The branch finally hands the kinds and the operation to
 * ExpressionContextDefinition.NewFullContext.
 */
using System;
using Norrizo.Ralvivia.BusinessLogicProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using StringField = Norrizo.Ralvivia.Data.StringField;
using GetterExpression = Norrizo.Ralvivia.TypedRuleSet.GetterExpression;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// Works out the expression context of one formula field: operation (insert, update or full),
    /// caller, root, reference, current and target kinds. The result is built once in the
    /// constructor and exposed through contextDefinition.
    /// </summary>
    public class ExpressionFieldContextDefBuilder
    {
        /// <summary>
        /// Set once by the constructor and read only by RetrieveContext. RetrieveContext compares
        /// it against the structure's fields and also concatenates it into its exception messages.
        /// </summary>
        private readonly StringField field;

        /// <summary>
        /// Reads through ruleSet on every access, so it gives whatever node set the rule set holds
        /// at that moment. It is the same object as the ruleSet.WritableNodeSet that most branches
        /// use directly.
        /// </summary>
        public WritableNodeSet.WritableNodeSet Writable => ruleSet.WritableNodeSet;

        /// <summary>
        /// Supplies the structure fields that select a branch, the Convert call that turns a
        /// writable node into its typed form, and the global role kind.
        /// </summary>
        public readonly TypedRuleSet.TypedRuleSet ruleSet;

        /// <summary>
        /// Assigned by the constructor from RetrieveContext; it is public and not readonly, so code
        /// outside this class can replace it afterwards.
        /// </summary>
        public ExpressionContextDefinition contextDefinition;

        /// <summary>
        /// A pass-through to the rule set's parser, evaluated on each access like Writable.
        /// </summary>
        public ExpressionParser Parser => ruleSet.ExpressionParser;

        /// <summary>
        /// wNode may be null; then every branch leaves its kinds null and only the operation
        /// context is returned. An unlisted field throws NotImplementedException from the
        /// constructor.
        /// </summary>
        public ExpressionFieldContextDefBuilder(TypedRuleSet.TypedRuleSet ruleSet, StringField field, Node wNode,
            BaseTransaction transaction)
        {
            this.ruleSet = ruleSet;
            this.field = field;
            // Runs last in the constructor because RetrieveContext reads ruleSet and field through
            // Writable and the branch comparisons.
            contextDefinition = RetrieveContext(wNode, transaction);
        }

        /// <summary>
        /// Maps a rule-set kind to the writable node set kind with the same code. Returns null for
        /// a null kind, a null code or a code the writable set does not contain, so callers get
        /// null instead of an exception.
        /// </summary>
        private WritableNodeSet.Kind convert(TypedRuleSet.Kind rsKind)
        {
            // Both null cases end here, so a branch such as the conditional icon one, whose
            // node.Kind is null, gets a null root rather than a NullReferenceException on Code.
            if (rsKind == null || rsKind.Code == null)
            {
                return null;
            }

            // The membership test comes before FindKind, so a kind code known to the typed rule
            // set but absent from the writable set returns null instead of reaching FindKind.
            if (Writable.ContainsKind(rsKind.Code))
            {
                // The only path that returns a non-null kind: the writable kind whose code equals
                // rsKind.Code.
                return Writable.FindKind(rsKind.Code);
            }

            // If not found
            return null;
        }
        
        /// <summary>
        /// Picks the branch by reference equality between field and the structure's string fields,
        /// so a field not among them reaches the final else and throws. Each branch casts the
        /// converted node to the type owning that field; a node of another type fails that cast.
        /// </summary>
        private ExpressionContextDefinition RetrieveContext(Node wNode, BaseTransaction transaction)
        {
            // Checking wNode compatibility with the field
            if (wNode != null && !wNode.Is(Writable.FindKind(field.Kind.GetCode(transaction))))
            {
                // The check runs before any branch is chosen, so even fields with a full-context
                // branch reject an incompatible node. The transaction is used only here, to
                // resolve the field's kind code; with a null wNode it is never read.
                throw new ArgumentException("Given wNode is not compatible with the field");
            }

            // Initializing context to Full context. Then finer-screening
            OperationContext context = OperationContext.Full;
            // Kinds stay null unless a branch sets them; null means that part of the context is
            // absent from the definition.
            WritableNodeSet.Kind callerKind = null;
            WritableNodeSet.Kind rootKind = null;
            WritableNodeSet.Kind referenceKind = null;
            WritableNodeSet.Kind targetKind = null;
            // currentKind is set only in evaluator branches, targetKind only in
            // filtering-condition branches, and referenceKind only in inserting-action and
            // evaluator branches; the other branches leave these three null.
            WritableNodeSet.Kind currentKind = null;

            // General data
            if (field == ruleSet.Structure.Attribute__DefaultValue.StringField_)
            {
                // Full context
            }
            else if (field == ruleSet.Structure.TreeParentNodeColumn__DefaultValue.StringField_ ||
                     field == ruleSet.Structure.OnlyParentNodeColumn__DefaultValue.StringField_ ||
                     field == ruleSet.Structure.KeyParentNodeColumn__DefaultValue.StringField_)
            {
                // Full context
            }
            else if (field == ruleSet.Structure.ConditionalNodeIcon__Condition.StringField_)
            {
                // Like every branch below, nothing is computed for a null wNode, so the result
                // keeps Full context and five null kinds.
                if (wNode != null)
                {
                    // The caller is always the role kind; the root is the kind the icon is
                    // attached to.
                    ConditionalNodeIcon node = (ConditionalNodeIcon) ruleSet.Convert(wNode);
                    // Looked up with FindKind directly rather than through convert, so this lookup
                    // does not pass through the ContainsKind guard.
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    // The icon's kind goes through convert, so a null kind or a code missing from
                    // the writable set gives a null root.
                    rootKind = convert(node.Kind);
                }
            }
            else if (field == ruleSet.Structure.Kind__NodeLabelFormula.StringField_)
            {
                // The node for the label, name and tooltip formulas is a rule-set kind itself, so
                // the root is simply that kind converted to the writable set.
                if (wNode != null)
                {
                    // The cast targets TypedRuleSet.Kind, matching the field, which belongs to
                    // Kind.
                    TypedRuleSet.Kind node = (TypedRuleSet.Kind) ruleSet.Convert(wNode);
                    // The caller is set before the root here, but the two lookups are independent,
                    // so their order does not matter.
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    rootKind = convert(node);
                }
            }
            else if (field == ruleSet.Structure.Kind__NodeNameFormula.StringField_)
            {
                // The name formula gets no caller kind, unlike the label and tooltip formulas
                // around it.
                if (wNode != null)
                {
                    TypedRuleSet.Kind node = (TypedRuleSet.Kind) ruleSet.Convert(wNode);
                    // The result for this field has a root and Full context, with caller,
                    // reference, current and target all null.
                    rootKind = convert(node);
                }
            }
            else if (field == ruleSet.Structure.Kind__NodeTooltip.StringField_)
            {
                if (wNode != null)
                {
                    // Same conversion as the label formula branch; only the caller assignment
                    // order differs, which has no effect.
                    TypedRuleSet.Kind node = (TypedRuleSet.Kind) ruleSet.Convert(wNode);
                    rootKind = convert(node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            // General logic
            else if (field == ruleSet.Structure.GetterExpression__Formula.StringField_)
            {
                if (wNode != null)
                {
                    // The getter's own kind is not used; the root is reached in two hops, from the
                    // getter to its property group and then to that group's kind.
                    GetterExpression node = (GetterExpression) ruleSet.Convert(wNode);
                    // Converted, so a property group whose kind has no writable counterpart yields
                    // a null root.
                    rootKind = convert(node.PropertyGroup.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ForwardEdge__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // Filtering on an edge sees the edge's previous vertex as root and its next
                    // vertex as target.
                    ForwardEdge node = (ForwardEdge) ruleSet.Convert(wNode);
                    rootKind = convert(node.Edge.PreviousVertex.Kind);
                    targetKind = convert(node.Edge.NextVertex.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ForwardEdge__AlternativeGroupingNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // Unlike the filtering branch above, the grouping label has no target, only
                    // caller and root.
                    ForwardEdge node = (ForwardEdge) ruleSet.Convert(wNode);
                    // Looks up the role through the global role code rather than the literal
                    // "Role" used in most branches; both are expected to name the same kind.
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                    // Root is the edge's previous vertex kind, as in the filtering condition
                    // branch.
                    rootKind = convert(node.Edge.PreviousVertex.Kind);
                }
            }
            else if (field == ruleSet.Structure.ForwardEdge__AlternativeGroupingNodeToolTip.StringField_)
            {
                if (wNode != null)
                {
                    // The grouping tooltip is handled exactly like the grouping label: global role
                    // code for the caller and the previous vertex for the root.
                    ForwardEdge node = (ForwardEdge) ruleSet.Convert(wNode);
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                    rootKind = convert(node.Edge.PreviousVertex.Kind);
                }
            }
            else if (field == ruleSet.Structure.View__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // For view-level label and tooltip formulas, the root is the kind the view is
                    // defined on.
                    View node = (View) ruleSet.Convert(wNode);
                    // A view whose kind is null, or has no writable counterpart, leaves the root
                    // null through convert.
                    rootKind = convert(node.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.View__AlternativeNodeTooltip.StringField_)
            {
                if (wNode != null)
                {
                    // Identical to the view label branch; the tooltip sees the same root and
                    // caller.
                    View node = (View) ruleSet.Convert(wNode);
                    rootKind = convert(node.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.Column__DisplayingCondition.StringField_)
            {
                if (wNode != null)
                {
                    // The displaying condition takes its root from the column's view, not from the
                    // column's own kind used by property and state columns below.
                    TypedRuleSet.Column node = (TypedRuleSet.Column) ruleSet.Convert(wNode);
                    // A two-hop path, from the column to its view and then to the view's kind,
                    // converted to the writable set.
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.PropertyColumn__Formula.StringField_)
            {
                if (wNode != null)
                {
                    // The node is the property column; its general Column part is what
                    // RuleSetTools reads the kind from.
                    PropertyColumn node = (PropertyColumn) ruleSet.Convert(wNode);
                    // Column formulas take their root from the column's own kind rather than from
                    // its view.
                    rootKind = RuleSetTools.GetColumnKind(node.Column);
                    // The caller is resolved after the root, but neither value depends on the
                    // other.
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.StateColumn__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // The root comes from the column kind, as in the property column formula; the
                    // target is added on top of it.
                    StateColumn node = (StateColumn) ruleSet.Convert(wNode);
                    // GetColumnKind returns a writable kind directly, so no convert call is needed
                    // here.
                    rootKind = RuleSetTools.GetColumnKind(node.Column);
                    // The state parent kind of the property becomes the target, so the condition
                    // can refer to candidate states.
                    targetKind = convert(node.State.StateParentKind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.StateColumn__SelectableNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Selectable nodes use the same column-kind root as the filtering condition
                    // but leave the target null.
                    StateColumn node = (StateColumn) ruleSet.Convert(wNode);
                    rootKind = RuleSetTools.GetColumnKind(node.Column);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.StateColumn__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // The node is cast to StateColumn; the column itself is not used for this
                    // field.
                    StateColumn node = (StateColumn) ruleSet.Convert(wNode);
                    // Here the state parent kind is the root, not the column kind, since the label
                    // describes the state node itself.
                    rootKind = convert(node.State.StateParentKind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ChildLinkNodesColumn__DefaultValue.StringField_)
            {
                if (wNode != null)
                {
                    // ChildLinkNodesColumn branches all root on the column's view kind; they
                    // differ only in whether a target is set.
                    ChildLinkNodesColumn node = (ChildLinkNodesColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ChildLinkNodesColumn__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // The filtering condition adds a target from the second key kind on top of the
                    // view root shared by the other child-link branches.
                    ChildLinkNodesColumn node = (ChildLinkNodesColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    // SecondKeyKind may be null; then the target stays null rather than throwing.
                    targetKind = node.SecondKeyKind == null ? null : convert(node.SecondKeyKind.KeyParentKind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ChildLinkNodesColumn__SelectableNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Same root and caller as the default value branch, with no target.
                    ChildLinkNodesColumn node = (ChildLinkNodesColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ChildLinkNodesColumn__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // Unlike the state and key parent label branches, this label keeps the view
                    // kind as root.
                    ChildLinkNodesColumn node = (ChildLinkNodesColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.TreeKeyColumn__Formula.StringField_)
            {
                if (wNode != null)
                {
                    // Tree key columns reach their view through TreeView rather than View; the
                    // root is that tree view's kind.
                    TreeKeyColumn node = (TreeKeyColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.TreeView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.TreeParentNodeColumn__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // Tree parent filtering sees the tree view's kind as root and the kind of the
                    // wrapping way vertex as target.
                    TreeParentNodeColumn node = (TreeParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.TreeView.Kind);
                    // Converted, so a vertex kind without a writable counterpart leaves the target
                    // null while the root is still set.
                    targetKind = convert(node.WrappingWayVertex.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.TreeParentNodeColumn__SelectableNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Selectable nodes drop the target and keep only the tree view root and the
                    // caller.
                    TreeParentNodeColumn node = (TreeParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.TreeView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // The label keeps the tree view kind as root, unlike the key parent label,
                    // which switches to the key parent kind.
                    TreeParentNodeColumn node = (TreeParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.TreeView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.OnlyParentNodeColumn__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // Mirrors the tree parent filtering branch, with the view reached through
                    // OnlyView instead of TreeView.
                    OnlyParentNodeColumn node = (OnlyParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.OnlyView.Kind);
                    // The target is taken from the wrapping way vertex kind, as for tree parent
                    // columns.
                    targetKind = convert(node.WrappingWayVertex.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.OnlyParentNodeColumn__SelectableNodes.StringField_)
            {
                if (wNode != null)
                {
                    OnlyParentNodeColumn node = (OnlyParentNodeColumn) ruleSet.Convert(wNode);
                    // No target is set for selectable nodes, matching the tree parent selectable
                    // branch.
                    rootKind = convert(node.OnlyView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.OnlyParentNodeColumn__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    OnlyParentNodeColumn node = (OnlyParentNodeColumn) ruleSet.Convert(wNode);
                    // The root stays on the only-view kind for the label.
                    rootKind = convert(node.OnlyView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.KeyParentNodeColumn__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // Key parent columns reach their view through LinkView; its kind becomes the
                    // root.
                    KeyParentNodeColumn node = (KeyParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.LinkView.Kind);
                    // KeyKind is checked for null here and in the alternative label branch below.
                    targetKind = node.KeyKind == null ? null : convert(node.KeyKind.KeyParentKind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.KeyParentNodeColumn__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // The link view is not read in this branch; the root depends only on KeyKind.
                    KeyParentNodeColumn node = (KeyParentNodeColumn) ruleSet.Convert(wNode);
                    // The label is evaluated on the key parent, so its kind is the root.
                    rootKind = node.KeyKind == null ? null : convert(node.KeyKind.KeyParentKind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.KeyParentNodeColumn__SelectableNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Selectable nodes keep the link view root and, unlike the filtering branch,
                    // carry no target.
                    KeyParentNodeColumn node = (KeyParentNodeColumn) ruleSet.Convert(wNode);
                    rootKind = convert(node.LinkView.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.StringField_)
            {
                if (wNode != null)
                {
                    // The root is reached in three hops: from the contributor to its contribution
                    // link, then to the contributor class, then to that class's KindContributor.
                    ContributorNodeColumnContributor node = (ContributorNodeColumnContributor) ruleSet.Convert(wNode);
                    rootKind = convert(node.ContributionLink.ContributorDsetaClass.KindContributor);
                    // The caller here is found through the global role code rather than the
                    // literal code.
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else if (field == ruleSet.Structure.NodeFiltering__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // Node filtering roots on the kind of the view that the configured view wraps.
                    NodeFiltering node = (NodeFiltering) ruleSet.Convert(wNode);
                    rootKind = convert(node.ConfiguredView.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ConditionalNodeLabelStyle__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // The style's own kind is the root, in the same way as for the kind-level
                    // conditional node icon.
                    ConditionalNodeLabelStyle node = (ConditionalNodeLabelStyle) ruleSet.Convert(wNode);
                    rootKind = convert(node.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.LabelColumnTextStyle__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // Text style conditions root on the styled column's view kind; the caller uses
                    // the global role code.
                    LabelColumnTextStyle node = (LabelColumnTextStyle) ruleSet.Convert(wNode);
                    rootKind = convert(node.Column.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else if (field == ruleSet.Structure.ContentColumnTextStyle__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // Same as the label column text style branch, with a content column instead of
                    // a label column.
                    ContentColumnTextStyle node = (ContentColumnTextStyle) ruleSet.Convert(wNode);
                    rootKind = convert(node.Column.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else if (field == ruleSet.Structure.ViewConditionalNodeIcon__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // View-level icon and label style conditions take the root from the view's
                    // kind, while the kind-level variants above use the node's own kind.
                    ViewConditionalNodeIcon node = (ViewConditionalNodeIcon) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.ViewConditionalNodeLabelStyle__Condition.StringField_)
            {
                if (wNode != null)
                {
                    // Same as the view conditional icon branch, with a label style node instead.
                    ViewConditionalNodeLabelStyle node = (ViewConditionalNodeLabelStyle) ruleSet.Convert(wNode);
                    rootKind = convert(node.View.Kind);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.OutgoingAction__Condition.StringField_)
            {
                if (wNode != null)
                {
                    OutgoingAction node = (OutgoingAction) ruleSet.Convert(wNode);
                    // Actions and messages use the action's source kind as root instead of a view
                    // kind.
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.Message__MessageText.StringField_)
            {
                if (wNode != null)
                {
                    // The message node itself is passed to FindSourceKind, as the outgoing action
                    // node is in the branch above.
                    Message node = (Message) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.Message__MessageBoxTitle.StringField_)
            {
                if (wNode != null)
                {
                    // The message box title gets the same root and caller as the message text.
                    Message node = (Message) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.Message__Addressees.StringField_)
            {
                if (wNode != null)
                {
                    // Addressees use the same source-kind root as the other message fields.
                    Message node = (Message) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.DeletingOutgoingNodeAction__DeletedNodes.StringField_)
            {
                if (wNode != null)
                {
                    // The deleting action node is passed straight to FindSourceKind; no reference
                    // or current kind is computed.
                    DeletingOutgoingNodeAction node = (DeletingOutgoingNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.UpdatingOutgoingNodeAction__UpdatedNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Updating actions get a root and a caller but keep Full context and no
                    // current kind, unlike the evaluators further down.
                    UpdatingOutgoingNodeAction node = (UpdatingOutgoingNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.InsertingOutgoingNodeAction__ReferenceNodes.StringField_)
            {
                if (wNode != null)
                {
                    // Although this is an inserting action, no reference kind is derived here,
                    // unlike the inserting tree, only and heap branches below.
                    InsertingOutgoingNodeAction node = (InsertingOutgoingNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet, node);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                }
            }
            else if (field == ruleSet.Structure.InsertingTreeNodeAction__ParentNode.StringField_)
            {
                if (wNode != null)
                {
                    // The typed node wraps an insert-or-update action; that inner action, not the
                    // node itself, is what the ParsedOutgoingAction helpers receive.
                    InsertingTreeNodeAction node = (InsertingTreeNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    // Computed after callerKind and rootKind, since both are passed in; moving it
                    // above them would pass nulls.
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.InsertingTreeNodeAction__KeyValue.StringField_)
            {
                if (wNode != null)
                {
                    // The key value field gets the same root, caller and reference as the parent
                    // node field of the same action.
                    InsertingTreeNodeAction node = (InsertingTreeNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.InsertingOnlyNodeAction__ParentNode.StringField_)
            {
                if (wNode != null)
                {
                    // Same derivation as the inserting tree node branches, starting from the
                    // only-node action's inner action.
                    InsertingOnlyNodeAction node = (InsertingOnlyNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.InsertingHeapNodeAction__ContributorNode.StringField_)
            {
                if (wNode != null)
                {
                    // Same derivation again, this time for heap insertion.
                    InsertingHeapNodeAction node = (InsertingHeapNodeAction) ruleSet.Convert(wNode);
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    // As in the other inserting branches, this runs after callerKind and rootKind
                    // are set, because it takes both as inputs.
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.OneToOneFieldEvaluator__FieldValue.StringField_)
            {
                if (wNode != null)
                {
                    // Worked example: for an evaluator whose action is an
                    // InsertingOutgoingNodeAction, the context becomes Insert, the root is that
                    // action's source kind, the current kind is the writable kind with the
                    // action's target kind code, the caller is Role, and the reference is derived
                    // from all of these.
                    OneToOneFieldEvaluator node = (OneToOneFieldEvaluator) ruleSet.Convert(wNode);
                    // The operation context follows the owning action: insert actions give Insert,
                    // update actions give Update. A null action keeps Full context.
                    if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
                    {
                        context = OperationContext.Insert;
                    }
                    else if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction is UpdatingOutgoingNodeAction)
                    {
                        context = OperationContext.Update;
                    }
                    else if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction != null)
                    {
                        // Not able to determine context
                        string error = "Unknown operation context " +
                                       node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction.GetType().Name +
                                       " for " + field +
                                       ". ExpressionHelper will be erronous for this field. Contact Norrizo";
                        // Any other non-null action type is rejected instead of silently keeping
                        // Full context, since completion would then offer the wrong operation.
                        throw new NotImplementedException(error);
                    }

                    // The null test is written out because a null action is allowed here: the
                    // context then stays Full and root and current stay null.
                    rootKind = node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction == null
                        ? null
                        : ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                            node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction);
                    // The current kind is the action's target kind, looked up by code in the
                    // writable set.
                    currentKind = node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction == null
                        ? null
                        : Writable.FindKind(node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction
                            .TargetKind.Code);
                    // Uses Writable rather than ruleSet.WritableNodeSet; both name the same node
                    // set, so the lookup matches the other branches.
                    callerKind = Writable.FindKind("Role");
                    // Reference kind is derived last, after caller and root are known.
                    referenceKind = ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                        node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.OneToOneStateEvaluator__StateParentNode.StringField_)
            {
                if (wNode != null)
                {
                    // Same handling as the one-to-one field evaluator: the operation comes from
                    // the evaluator's action, and a null action keeps Full context.
                    OneToOneStateEvaluator node = (OneToOneStateEvaluator) ruleSet.Convert(wNode);
                    // The type tests run in order, so an action matching the inserting type is
                    // never tested against the updating type.
                    if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
                    {
                        context = OperationContext.Insert;
                    }
                    else if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction is UpdatingOutgoingNodeAction)
                    {
                        context = OperationContext.Update;
                    }
                    else if (node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction != null)
                    {
                        // Not able to determine context
                        string error = "Unknown operation context " +
                                       node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction.GetType().Name +
                                       " for " + field +
                                       ". ExpressionHelper will be erronous for this field. Contact Norrizo";
                        // Thrown from inside the constructor, so no builder is produced for an
                        // evaluator with any other action type.
                        throw new NotImplementedException(error);
                    }

                    rootKind = node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction == null
                        ? null
                        : ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                            node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction);
                    // Like the field evaluator branch above, the current kind comes from the
                    // target kind code, and is null when the action is null.
                    currentKind = node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction == null
                        ? null
                        : Writable.FindKind(node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction
                            .TargetKind.Code);
                    callerKind = Writable.FindKind("Role");
                    // This line is reached even when the action is null, so FindReferenceKind then
                    // receives a null action together with a null root.
                    referenceKind = ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                        node.OneToOneEvaluator.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.KeyKindEvaluator__KeyParentNode.StringField_)
            {
                if (wNode != null)
                {
                    // The key kind evaluator sets no operation, so the context stays Full; it also
                    // gets no current kind.
                    KeyKindEvaluator node = (KeyKindEvaluator) ruleSet.Convert(wNode);
                    // The action is reached through the owning link-insert action's inner
                    // insert-or-update action.
                    rootKind =
                        ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                            node.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingLinkNodeAction.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.FieldEvaluator__FieldValue.StringField_)
            {
                if (wNode != null)
                {
                    FieldEvaluator node = (FieldEvaluator) ruleSet.Convert(wNode);
                    // Same insert or update mapping as the one-to-one evaluators, but the current
                    // kind comes from FindTargetKind instead of the target kind code.
                    if (node.InsertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
                    {
                        context = OperationContext.Insert;
                    }
                    else if (node.InsertingUpdatingOutgoingNodeAction is UpdatingOutgoingNodeAction)
                    {
                        context = OperationContext.Update;
                    }
                    else if (node.InsertingUpdatingOutgoingNodeAction != null)
                    {
                        // Not able to determine context
                        string error = "Unknown operation context " +
                                       node.InsertingUpdatingOutgoingNodeAction.GetType().Name + " for " + field +
                                       ". ExpressionHelper will be erronous for this field. Contact Norrizo";
                        throw new NotImplementedException(error);
                    }

                    // The action is passed without a null test; with a null action the context
                    // stays Full, and the helper gets the null action as it is.
                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    // The current kind comes from FindTargetKind on the writable set, whereas the
                    // one-to-one branches look up the target kind code themselves.
                    currentKind =
                        ParsedOutgoingAction.FindTargetKind(ruleSet.WritableNodeSet,
                            node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.StateEvaluator__StateParentNode.StringField_)
            {
                if (wNode != null)
                {
                    // Same structure as the field evaluator branch: Insert or Update from the
                    // action type, and an exception for any other non-null type.
                    StateEvaluator node = (StateEvaluator) ruleSet.Convert(wNode);
                    if (node.InsertingUpdatingOutgoingNodeAction is InsertingOutgoingNodeAction)
                    {
                        context = OperationContext.Insert;
                    }
                    else if (node.InsertingUpdatingOutgoingNodeAction is UpdatingOutgoingNodeAction)
                    {
                        context = OperationContext.Update;
                    }
                    else if (node.InsertingUpdatingOutgoingNodeAction != null)
                    {
                        // Not able to determine context
                        string error = "Unknown operation context " +
                                       node.InsertingUpdatingOutgoingNodeAction.GetType().Name + " for " + field +
                                       ". ExpressionHelper will be erronous for this field. Contact Norrizo";
                        // Thrown after the type tests, so an action of an unexpected type never
                        // reaches the kind lookups below.
                        throw new NotImplementedException(error);
                    }

                    rootKind = ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                        node.InsertingUpdatingOutgoingNodeAction);
                    // The current kind is the action's target kind, as derived for the field
                    // evaluator.
                    currentKind =
                        ParsedOutgoingAction.FindTargetKind(ruleSet.WritableNodeSet,
                            node.InsertingUpdatingOutgoingNodeAction);
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    referenceKind =
                        ParsedOutgoingAction.FindReferenceKind(callerKind, rootKind,
                            node.InsertingUpdatingOutgoingNodeAction);
                }
            }
            else if (field == ruleSet.Structure.TreeKeyEvaluator__KeyValue.StringField_)
            {
                if (wNode != null)
                {
                    // The action is reached through the owning tree update action, and the helpers
                    // receive its inner insert-or-update action.
                    TreeKeyEvaluator node = (TreeKeyEvaluator) ruleSet.Convert(wNode);
                    rootKind =
                        ParsedOutgoingAction.FindSourceKind(ruleSet.WritableNodeSet,
                            node.UpdatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction);
                    currentKind =
                        ParsedOutgoingAction.FindTargetKind(ruleSet.WritableNodeSet,
                            node.UpdatingTreeNodeAction.InsertingUpdatingOutgoingNodeAction);
                    // No reference kind is derived for tree keys; only root, current and caller
                    // are set before the context is fixed.
                    callerKind = ruleSet.WritableNodeSet.FindKind("Role");
                    // Tree key evaluators always run on update, so the context is fixed without
                    // checking the action type.
                    context = OperationContext.Update;
                }
            }
            else if (field == ruleSet.Structure.InsertingOutgoingNodeAction__ReferenceValues.StringField_)
            {
                // Full context
            }
            else if (field == ruleSet.Structure.SqlScript__Formula.StringField_)
            {
                if (wNode != null)
                {
                    // The script's source kind, when present, supplies the root; its code is
                    // looked up in the writable set.
                    SqlScript node = (SqlScript) ruleSet.Convert(wNode);
                    // A script without a source kind leaves the root null; the caller role is
                    // still set.
                    if (node.SourceKind != null)
                    {
                        // FindKind is called without the ContainsKind guard that convert applies.
                        rootKind = Writable.FindKind(node.SourceKind.Code);
                    }

                    // Uses convert, so a role kind absent from the writable set yields null
                    // instead of throwing.
                    callerKind = convert(ruleSet.Global.Kind.Role);
                }
            }
            else if (field == ruleSet.Structure.SqlScriptInfo__Formula.StringField_)
            {
                if (wNode != null)
                {
                    // Script info reads the source kind from the SQL function it describes rather
                    // than from the info node itself.
                    SqlScriptInfo node = (SqlScriptInfo) ruleSet.Convert(wNode);
                    if (node.SqlFunction.SourceKind != null)
                    {
                        // Same direct FindKind lookup as in the SQL script branch.
                        rootKind = Writable.FindKind(node.SqlFunction.SourceKind.Code);
                    }

                    // The role comes from the global kind through convert, as in the SQL script
                    // branch.
                    callerKind = convert(ruleSet.Global.Kind.Role);
                }
            }
            else if (field == ruleSet.Structure.SqlCall__SqlServiceInfo.StringField_)
            {
                if (wNode != null)
                {
                    // Only the external function matters here; the call node itself supplies
                    // neither root nor caller.
                    SqlCall node = (SqlCall) ruleSet.Convert(wNode);
                    // The cast assumes the external function is a SqlFunction; when it is null the
                    // root stays null.
                    SqlFunction func = (SqlFunction) node.ExternalFunction;
                    if (func != null && func.SourceKind != null)
                    {
                        // The root is set only when both the function and its source kind are
                        // non-null; otherwise it stays null.
                        rootKind = Writable.FindKind(func.SourceKind.Code);
                    }

                    // The caller is set whether or not a root was found.
                    callerKind = convert(ruleSet.Global.Kind.Role);
                }
            }
            else if (field == ruleSet.Structure.Theme__WindowTitle.StringField_)
            {
                if (wNode != null)
                {
                    // Theme titles only know the calling role; there is no record kind.
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else if (field == ruleSet.Structure.Theme__TabPageTitle.StringField_)
            {
                // The tab page title gets the same caller-only context as the window title.
                if (wNode != null)
                {
                    // The wNode guard is kept even though the node is never read in this branch,
                    // so a null node still yields a fully null context.
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else if (field == ruleSet.Structure.Printing__FilteringCondition.StringField_)
            {
                if (wNode != null)
                {
                    // The printing node's kind is the root; the filtering condition has no target,
                    // unlike the column filtering branches.
                    Printing node = (Printing) ruleSet.Convert(wNode);
                    rootKind = convert(node.Kind);
                    // The caller is found through the global role code, as in the theme branches
                    // above.
                    callerKind = ruleSet.WritableNodeSet.FindKind(ruleSet.Global.Kind.Role.Code);
                }
            }
            else
            {
                // Every formula field must have a branch above; adding a field to the structure
                // without one makes this constructor throw for it.
                throw new NotImplementedException("Missing definition of context for " + field +
                                                  ". ExpressionHelper will be erronous for this field. Contact Norrizo");
            }

            // Building context
            return ExpressionContextDefinition.NewFullContext(context, callerKind, rootKind, referenceKind, currentKind,
                targetKind);
        }
    }
}
