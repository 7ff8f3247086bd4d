using System.Collections.Generic;
using System.Text;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// One step of an evaluation: the part of the expression evaluated and the value it gave,
	/// with the steps it took to get there.
	/// </summary>
	public class ExecutionNode
	{
		public string Text;
		public object Result;
		public readonly List<ExecutionNode> Children = new List<ExecutionNode>();

		internal ExecutionNode Add(string text)
		{
			ExecutionNode child = new ExecutionNode { Text = text };
			Children.Add(child);
			return child;
		}

		/// <summary>
		/// The value as shown in logs: "null" for none, the count for lists.
		/// </summary>
		public string ToStringResult()
		{
			if (Result == null) return "null";
			if (Result is string) return "\"" + Result + "\"";
			System.Collections.ICollection collection = Result as System.Collections.ICollection;
			return collection != null ? "[" + collection.Count + " node(s)]" : Result.ToString();
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			write(builder, 0);
			return builder.ToString();
		}

		void write(StringBuilder builder, int depth)
		{
			if (Text != null)
				builder.Append(new string(' ', depth * 2)).Append(Text).Append(" = ").AppendLine(ToStringResult());
			foreach (ExecutionNode child in Children)
				child.write(builder, Text != null ? depth + 1 : depth);
		}
	}

	/// <summary>
	/// The root of an evaluation trace: its result is the whole expression's value.
	/// </summary>
	public class ExecutionTree : ExecutionNode
	{
	}
}
