/*
 * Opens a generated property block headed by the visibility, type and property name.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class PropertyBlock : CodeBlock
	{
		public PropertyBlock(FileWriter fileWriter, string visibility, string returnedType, string propertyName)
			: base(fileWriter, generateHeader(visibility, returnedType, propertyName))
		{ }

		private static string generateHeader(string visibility, string returnedType, string propertyName)
		{
			string header = visibility + " " + returnedType + " " + propertyName;
			// Trims leading spaces so an empty visibility yields "int Count" rather than " int
			// Count".
			header = header.TrimStart(' ');
			return header;
		}
	}
}
