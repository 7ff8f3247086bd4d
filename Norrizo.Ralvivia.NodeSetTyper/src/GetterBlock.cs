/*
 * Defines a code block labelled "get" on the given file writer.
 */
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
  public class GetterBlock : CodeBlock
  {
    public GetterBlock(FileWriter fileWriter)
      : base(fileWriter, "get")
    {
    }
  }
}
