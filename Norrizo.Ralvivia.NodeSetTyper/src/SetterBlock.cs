using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	/// <summary>
	/// Opens a "set" accessor block in generated code; the block body is written while the instance
	/// is alive.
	/// </summary>
	public class SetterBlock : CodeBlock
	{
		public SetterBlock(FileWriter fileWriter) : base(fileWriter, "set")
		{
		}
	}
}
