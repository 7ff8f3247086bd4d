/*
 * Builds the header line of a generated C# interface declaration and hands it, with the
 * FileWriter, to the CodeBlock base constructor.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	/// <summary>
	/// Code block for the contents of an interface.
	/// </summary>
	public class InterfaceBlock:CodeBlock
	{
		/// <summary>
		/// Uses "public" visibility and no base interfaces.
		/// </summary>
		public InterfaceBlock(FileWriter fileWriter, string interfaceName)
			:this(fileWriter,"public",interfaceName,new string[]{})
		{}

		public InterfaceBlock(FileWriter fileWriter, string visibility, string interfaceName, params string[] baseInterfaces)
			:base(fileWriter, generateHeader(visibility,interfaceName,baseInterfaces))
		{
		}



		private static string generateHeader(string visibility, string interfaceName, string[] baseInterfaces)
		{
			string header="";
			// A null or empty visibility leaves out the modifier and its trailing space.
			if (visibility!=null && visibility !="")
			{
				header += visibility + " ";
			}
			header += "interface " + interfaceName;
			// For example, "public", "IFoo" and bases {"IA","IB"} give "public interface IFoo :
			// IA, IB".
			if (baseInterfaces!=null && baseInterfaces.Length>0)
			{
				header += " : " + string.Join(", ", baseInterfaces);
			}
			return header;
		}
	}
}
