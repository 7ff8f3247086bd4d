/*
 * Writes brace-delimited blocks of generated C# through a FileWriter, using the dispose pattern so
 * that a C# using statement closes each block. Construction can first write a header line, then
 * writes "{" and raises the indent. Disposal restores the indent to one above the level captured
 * at construction and writes "}", so nested blocks must be disposed innermost first. UsingBlock
 * supplies a "using (...)" header.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
    public class CodeBlock:IDisposable
    {
        protected readonly FileWriter fileWriter;
        private readonly int initIndentLevel;
        protected CodeBlock(FileWriter writer, string blockHeader)
        {
            fileWriter = writer;
            initIndentLevel = fileWriter.IndentLevel;
            fileWriter.WriteLine(blockHeader);
            BeginBlock(fileWriter);
        }
        
        public CodeBlock(FileWriter writer)
        {
            fileWriter = writer;
            initIndentLevel = fileWriter.IndentLevel;
            BeginBlock(fileWriter);
        }

        public static void BeginBlock(FileWriter writer)
        {
            writer.WriteLine("{");
            writer.IndentLevel++;
        }

        public static void EndBlock(FileWriter writer)
        {
            writer.IndentLevel--;
            writer.WriteLine("}");
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The indent is set from the captured level rather than decremented, so unbalanced
                // IndentLevel changes made inside the block do not carry past it. EndBlock then
                // lowers the indent to the original level before writing "}".
                fileWriter.IndentLevel = initIndentLevel + 1;
                EndBlock(fileWriter);
            }
        }
    }

    public class UsingBlock : CodeBlock
    {
        public UsingBlock(FileWriter fileWriter, string toUse)
            : base(fileWriter, "using (" + toUse + ")")
        {
        }
    }
}
