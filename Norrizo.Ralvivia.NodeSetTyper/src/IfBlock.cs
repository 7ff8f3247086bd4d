/*
 * Opens a generated block headed by if, with the condition text inserted verbatim.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class IfBlock : CodeBlock
	{
		public IfBlock(FileWriter fileWriter, string condition) : base(fileWriter, "if (" + condition + ")")
		{
		}
	}
}
