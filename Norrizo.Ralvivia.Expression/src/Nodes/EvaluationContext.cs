using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression.Nodes
{
	/// <summary>
	/// The nodes an evaluation runs on: the role it runs for and the source, reference, target
	/// and candidate nodes, plus the "current" nodes of the Filter/AddRecurse loops in progress.
	/// </summary>
	public class EvaluationContext
	{
		public ExpressionParser Parser;
		public BaseTransaction Transaction;
		public Node Role;
		public Node Source;
		public Node Reference;
		public Node Target;
		public Node Candidate;
		internal readonly List<Node> Loops = new List<Node>();
		internal ExecutionNode Trace;
		/// <summary>
		/// The values of the members without arguments already taken on a node during this
		/// evaluation, shared with the getters it runs (see MemberInfo.Build).
		/// </summary>
		internal Dictionary<ValueTuple<MemberInfo, Guid>, object> Values;
	}
}
