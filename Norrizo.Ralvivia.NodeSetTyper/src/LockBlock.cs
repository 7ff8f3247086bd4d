/*
 * Opens a generated block headed by lock around the given argument text.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class LockBlock : CodeBlock
	{
		public LockBlock(FileWriter fileWriter, string args) : base(fileWriter, "lock (" + args + ")")
		{
		}
	}
}
