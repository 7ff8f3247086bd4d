/*
 * A GUI view for an inheritance layer, whose content depends on the data kind it is built for. For
 * a TreeKind it offers one config column keyed by that kind's key. For an OnlyKind it offers no
 * columns but a fixed label expression. Both cases use the rule set's ModePrefix icon. Any other
 * kind leaves the column list empty and the icon and label null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using System.Collections;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Kind = Norrizo.Ralvivia.Data.Kind;
using Icon = Norrizo.Ralvivia.TypedRuleSet.Icon;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using TreeKind = Norrizo.Ralvivia.Data.TreeKind;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    public class InheritanceLayerGuiView : GuiView
    {
        private List<ConfigColumn> inheritanceLayerColumns;
        private StringRoleSourceExpression alternativeNodeLabel;
        private Icon rsAlternativeNodeIcon;

        public override StringRoleSourceExpression AlternativeNodeLabel
        {
            get
            {
                return alternativeNodeLabel; 
            }
        }
        public override Icon RsAlternativeNodeIcon
        {
            get
            {
                return rsAlternativeNodeIcon;
            }
        }
        public override bool CollapsedByDefault
        {
            get { return false; }
        }
        /// <summary>
        /// Returns a fresh empty list on every read; this view has no plain columns.
        /// </summary>
        public override IEnumerable<Column> Columns
        {
            get { return new List<Column>(); }
        }
        /// <summary>
        /// Returns the same list instance on every call, so changes a caller makes to it show up in
        /// the view.
        /// </summary>
        public override List<ConfigColumn> ConfigColumns(BaseTransaction transaction)
        {
            return this.inheritanceLayerColumns;
        }

        public InheritanceLayerGuiView(GuiWayExplorer explorer, InheritanceLayer inheritanceLayer, Kind dKind, BaseTransaction transaction)
            : base(explorer)
        {

            // Created before the kind test so that ConfigColumns never returns null, even for
            // kinds that match neither branch.
            this.inheritanceLayerColumns = new List<ConfigColumn>();
            if (dKind is TreeKind)
            {
                ConfigColumn c = new ConfigColumn(
                    this.explorer,
                    ((TreeKind)dKind).GetKey(transaction),
                    inheritanceLayer);
                this.inheritanceLayerColumns.Add(c);

                this.rsAlternativeNodeIcon = explorer.RuleSet.Global.Icon.ModePrefix;
            }
            else if (dKind is OnlyKind)
            {
                this.rsAlternativeNodeIcon = explorer.RuleSet.Global.Icon.ModePrefix;

                // A fixed text that does not depend on the node.
                string label = "C) ModePrefix creation";

                // The label is wrapped in double quotes so the parser reads it as a string literal
                // rather than as an expression; it is parsed against the Role kind and the
                // converted data kind.
                this.alternativeNodeLabel = new Expression.StringRoleSourceExpression(explorer.Parser,
                    "\"" + label + "\"",
                    explorer.WritableNodeSet.FindKind("Role"),
                    explorer.WritableNodeSet.Convert(dKind)
                    );
            }
        }
    }
}
