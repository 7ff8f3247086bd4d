/*
 * Opens a generated method block whose header joins the visibility, return type, name and argument
 * text.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class MethodBlock : CodeBlock
	{
		public MethodBlock(FileWriter fileWriter, string visibility, string returnedType, string methodName, string arguments)
			: base(fileWriter, generateHeader(visibility, returnedType, methodName, arguments))
		{
		}

		private static string generateHeader(string visibility, string returnedType, string methodName, string arguments)
		{
			string header = visibility + " " + returnedType + " " + methodName + "(" + arguments + ")";
			// Drops leading spaces left by empty parts: "", "", "Foo", "int a" gives "Foo(int a)".
			header = header.TrimStart(' ');
			return header;
		}
	}
}
