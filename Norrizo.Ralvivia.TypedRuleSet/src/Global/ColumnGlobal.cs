/*
 * Holds the rule set shared with the event accessors and lazily builds a cached string expression
 * for a source column's name, parsed against the Column kind.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public partial class ColumnGlobal:__TypedRuleSetGlobal
	{
		private TypedRuleSet typedRuleSet;

		private StringSourceExpression nameExpression;
		internal StringSourceExpression NameExpression
		{
			get
			{
				// Parsed on the first read only; later reads return the same instance.
				if(nameExpression==null)
				{
					nameExpression=new StringSourceExpression(typedRuleSet.ExpressionParser,"sourceColumn.Name",typedRuleSet.WritableNodeSet.FindKind("Column"));
				}
				return nameExpression;
			}
		}

		public ColumnGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet=typedRuleSet;
		}
	}
}
