/*
 * Opens a generated type declaration block whose header holds an optional visibility, a type
 * keyword, the name and any base types.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class ClassBlock : CodeBlock
	{
		/// <summary>
		/// Defaults to a public class with no base types.
		/// </summary>
		public ClassBlock(FileWriter fileWriter, string className)
			: this(fileWriter, "public", "class", className)
		{
		}

		public ClassBlock(FileWriter fileWriter, string visibility, string classType, string className, params string[] baseClasses)
			: base(fileWriter, generateHeader(visibility, classType, className, baseClasses))
		{ }

		private static string generateHeader(string visibility, string classType, string className, string[] baseClasses)
		{
			string header = "";
			// A null or empty visibility is left out, so the header starts with the type keyword.
			if (visibility != null && visibility != "")
				header += visibility + " ";
			header += classType + " " + className;

			bool first = true;
			foreach (string baseClass in baseClasses)
			{
				// Only the first base type is preceded by " : " and later ones by ", ": "public",
				// "class", "Foo", {"A","B"} gives "public class Foo : A, B".
				if (first)
				{
					first = false;
					header += " : ";
				}
				else
					header += ", ";
				header += baseClass;
			}
			return header;
		}
	}
}
