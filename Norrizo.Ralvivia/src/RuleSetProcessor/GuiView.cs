/*
 * Abstract base for views over a GuiWayExplorer: the constructor stores the explorer for
 * subclasses, which supply the alternative node label and icon, the default collapse state, the
 * columns and the config columns for a transaction.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public abstract class GuiView
    {
        /// <summary>
        /// Assigned in the constructor and left open to subclasses; whatever is passed, null
        /// included, is stored as is.
        /// </summary>
        protected GuiWayExplorer explorer;
        public GuiView(GuiWayExplorer explorer)
		{
            this.explorer = explorer;
		}
        
        public abstract StringRoleSourceExpression AlternativeNodeLabel { get; }
        public abstract Icon RsAlternativeNodeIcon { get; }
        
        public abstract bool CollapsedByDefault { get; }
        public abstract IEnumerable<Column> Columns { get; }
        
        /// <summary>
        /// Unlike Columns, this takes a transaction, so a subclass can build its config column list
        /// per transaction.
        /// </summary>
        public abstract List<ConfigColumn> ConfigColumns(BaseTransaction transaction);
        
    }
}
