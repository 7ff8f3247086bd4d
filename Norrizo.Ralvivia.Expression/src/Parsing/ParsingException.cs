using System;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Expression.Parsing
{
	/// <summary>
	/// Raised when an expression text can't be turned into a parsed expression. Line and Column
	/// (1-based) tell where the text went wrong; they are 0 when no position applies.
	/// </summary>
	[Serializable]
	public class ParsingException : ApplicationErrorException
	{
		public int Line;
		public int Column;

		public ParsingException(string messageKey, params object[] args) : base(messageKey, args) { }

		/// <summary>
		/// A message written by the parser itself, prefixed with where. It has no translation, so it
		/// shows as written, while the messages callers prefix to it are still translated.
		/// </summary>
		protected ParsingException(int line, int column, string why)
			: base(string.Format("Expression error at line {0}, column {1}: {2}", line, column, why))
		{
			Line = line;
			Column = column;
		}
	}

	/// <summary>
	/// The text reads well but means nothing here: unknown name, wrong type, missing context.
	/// </summary>
	[Serializable]
	public class SemanticParsingException : ParsingException
	{
		public SemanticParsingException(string messageKey, params object[] args) : base(messageKey, args) { }
		internal SemanticParsingException(int line, int column, string why) : base(line, column, why) { }
	}

	/// <summary>
	/// The text does not follow the grammar (unexpected character or token).
	/// </summary>
	[Serializable]
	public class SyntacticParsingException : ParsingException
	{
		public SyntacticParsingException(string messageKey, params object[] args) : base(messageKey, args) { }
		internal SyntacticParsingException(int line, int column, string why) : base(line, column, why) { }
	}
}
