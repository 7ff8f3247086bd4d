/*
 * Opens a generated block headed by the bare else keyword.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class ElseBlock : CodeBlock
	{
		public ElseBlock(FileWriter fileWriter) : base(fileWriter, "else")
		{
		}
	}
}
