/*
 * Opens a "namespace X" block in generated code. The name comes either from the argument or from a
 * TypedNodeGenerator's NameSpace, and a blank line is written after the opening brace.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    public class NamespaceBlock : CodeBlock
    {
        public NamespaceBlock(TypedNodeGenerator fileWriter)
            : this(fileWriter, fileWriter.NameSpace)
        {
        }

        public NamespaceBlock(FileWriter fileWriter, string namespaceName)
            : base(fileWriter, generateHeader(namespaceName))
        {
            fileWriter.WriteLine();
        }

        private static string generateHeader(string namespaceName)
        {
            return "namespace " + namespaceName;
        }
    }
}
