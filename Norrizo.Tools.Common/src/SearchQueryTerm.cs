/*
 * Base type for search terms, whose only shown variant is a simple text term that only code inside
 * this assembly can create.
 */
namespace Norrizo.Tools.Common
{
	/// <summary>
	/// Represents a search term (for ex: a research inside a string)
	/// </summary>
	public abstract class SearchQueryTerm
	{
		///<summary>
		/// Base constructor disabled
		///</summary>
		protected SearchQueryTerm()
		{
		}
	}

	/// <summary>
	/// Represents a simple term search
	/// </summary>
	public class SearchQueryTermSimple : SearchQueryTerm
	{
		/// <summary>
		/// Term to be searched
		/// </summary>
		public readonly string Term;

		internal SearchQueryTermSimple(string term)
		{
			this.Term = term;
			// A null term is stored as an empty string, so Term is never null.
			if (this.Term == null)
				this.Term = "";
		}
	}
}
