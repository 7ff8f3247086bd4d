/*
 * Immutable pairing of a SearchQueryOperator with a SearchQueryTerm, constructible only from
 * inside this assembly.
 */
namespace Norrizo.Tools.Common
{
    public class SearchQueryComponent
    {
        public readonly SearchQueryOperator Operator;
        public readonly SearchQueryTerm Term;
        internal SearchQueryComponent(SearchQueryOperator oper, SearchQueryTerm term)
        {
            this.Operator = oper;
            this.Term = term;
        }
    }
}
