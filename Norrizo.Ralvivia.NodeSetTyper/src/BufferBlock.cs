/*
 * Opens a generated using block that creates the service's buffer, and writes buffer.Send() when
 * the block is disposed.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	public class BufferBlock : CodeBlock
	{
		public BufferBlock(FileWriter fileWriter, string serviceName, string serviceNameAttribute)
			: base(fileWriter, generateHeader(serviceName, serviceNameAttribute))
		{ }

		private static string generateHeader(string serviceName, string serviceNameAttribute)
		{
			// E.g. service "Expense" with attribute "x" gives "using (ExpenseBuffer buffer = new
			// ExpenseBuffer(x))".
			return string.Format("using ({0}Buffer buffer = new {0}Buffer({1}))", serviceName, serviceNameAttribute);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				fileWriter.WriteLine("buffer.Send();");
			base.Dispose(disposing);
		}
	}
}
