using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression.Nodes
{
	/// <summary>
	/// A node of the parsed expression tree. Its type is known after parsing; Run evaluates it
	/// and, when a trace is asked for, records the step.
	/// </summary>
	public abstract class ExpressionNode
	{
		public DataType Type;
		public string Text;
		internal int Position;

		internal object Run(EvaluationContext c)
		{
			if (c.Trace == null)
				return Evaluate(c);
			ExecutionNode parent = c.Trace;
			ExecutionNode step = parent.Add(Text);
			c.Trace = step;
			try { return step.Result = Evaluate(c); }
			finally { c.Trace = parent; }
		}

		protected abstract object Evaluate(EvaluationContext c);

		internal static bool? AsBool(object value) { return value == null ? (bool?)null : Convert.ToBoolean(value); }
	}

	class LiteralNode : ExpressionNode
	{
		public object Value;
		protected override object Evaluate(EvaluationContext c) { return Value; }
	}

	/// <summary>
	/// A context node: source, role, target, reference, candidate, root or a loop's current node.
	/// </summary>
	class VariableNode : ExpressionNode
	{
		public string Variable;
		public int LoopIndex;
		protected override object Evaluate(EvaluationContext c)
		{
			switch (Variable)
			{
				case "source": return c.Source;
				case "role": return c.Role;
				case "target": return c.Target;
				case "reference": return c.Reference;
				case "candidate": return c.Candidate;
				case "root": return c.Parser.WritableNodeSet.Root;
				default: return c.Loops[LoopIndex];
			}
		}
	}

	/// <summary>
	/// A kind named in the text ("Kind" in "Kind.GetAllNodes").
	/// </summary>
	class KindNode : ExpressionNode
	{
		protected override object Evaluate(EvaluationContext c) { return Type.Kind; }
	}

	/// <summary>
	/// A member of a node (field, state, getter, child, key node...) or, on a list, of each of
	/// its nodes; also the functions of lists, nodes and kinds.
	/// </summary>
	class MemberNode : ExpressionNode
	{
		public ExpressionNode Target;
		public string Name;
		public List<ExpressionNode> Args = new List<ExpressionNode>();
		public Func<MemberNode, object, EvaluationContext, object> Call;

		protected override object Evaluate(EvaluationContext c)
		{
			object target = Target == null ? null : Target.Run(c);
			if (Target != null && target == null) return null;
			return Call(this, target, c);
		}

		internal object[] EvaluateArgs(EvaluationContext c)
		{
			object[] values = new object[Args.Count];
			for (int i = 0; i < values.Length; i++) values[i] = Args[i].Run(c);
			return values;
		}
	}

	class UnaryNode : ExpressionNode
	{
		public string Operator;
		public ExpressionNode Operand;
		protected override object Evaluate(EvaluationContext c)
		{
			object value = Operand.Run(c);
			if (value == null) return null;
			if (Operator == "!") return !Convert.ToBoolean(value);
			if (value is int) return -(int)value;
			if (value is double) return -(double)value;
			return -Convert.ToDecimal(value);
		}
	}

	class ConditionalNode : ExpressionNode
	{
		public ExpressionNode Condition, WhenTrue, WhenFalse;
		protected override object Evaluate(EvaluationContext c)
		{
			return AsBool(Condition.Run(c)) == true ? WhenTrue.Run(c) : WhenFalse.Run(c);
		}
	}

	/// <summary>
	/// "x is Kind": whether the node is of the kind (or one of its mode kinds).
	/// </summary>
	class IsNode : ExpressionNode
	{
		public ExpressionNode Operand;
		public Kind Kind;
		protected override object Evaluate(EvaluationContext c)
		{
			Node node = Operand.Run(c) as Node;
			return node != null && node.Kind.Is(Kind);
		}
	}

	/// <summary>
	/// "(Kind)node" gives the node when it is of the kind, else null; on a list it keeps the
	/// nodes of the kind. "(string)x" and the other scalar casts convert the value.
	/// </summary>
	class CastNode : ExpressionNode
	{
		public ExpressionNode Operand;
		protected override object Evaluate(EvaluationContext c)
		{
			object value = Operand.Run(c);
			if (value == null) return null;
			if (Type.Kind != null)
			{
				if (value is Node) return ((Node)value).Kind.Is(Type.Kind) ? value : null;
				List<Node> kept = new List<Node>();
				foreach (Node node in (IEnumerable<Node>)value)
					if (node.Kind.Is(Type.Kind)) kept.Add(node);
				return kept;
			}
			return Convert(value, Type, c);
		}

		internal static object Convert(object value, DataType type, EvaluationContext c)
		{
			if (value == null || type == DataType.Object || type.IsNode || type.IsNodeList) return value;
			if (type == DataType.String)
				return value is Node ? ((Node)value).ToString(c.Transaction) : System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			if (type == DataType.DateTime && value is string)
				return DateTime.Parse((string)value, System.Globalization.CultureInfo.InvariantCulture);
			return System.Convert.ChangeType(value, type.ClrType, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	class BinaryNode : ExpressionNode
	{
		public string Operator;
		public ExpressionNode Left, Right;

		protected override object Evaluate(EvaluationContext c)
		{
			object left = Left.Run(c);
			switch (Operator)
			{
				case "&&":
					if (AsBool(left) == false) return false;
					bool? andRight = AsBool(Right.Run(c));
					return andRight == false ? false : (left == null || andRight == null ? (bool?)null : true);
				case "||":
					if (AsBool(left) == true) return true;
					bool? orRight = AsBool(Right.Run(c));
					return orRight == true ? true : (left == null || orRight == null ? (bool?)null : false);
				case "??":
					return left ?? Right.Run(c);
			}
			object right = Right.Run(c);
			switch (Operator)
			{
				case "==": return AreEqual(left, right);
				case "!=": return !AreEqual(left, right);
			}
			if (left == null || right == null) return null;
			if (Operator == "+" && (left is string || right is string))
				return CastNode.Convert(left, DataType.String, c) + (string)CastNode.Convert(right, DataType.String, c);
			if (left is DateTime || right is DateTime)
				return compare(((DateTime)left).CompareTo((DateTime)right));
			if (Operator == "<" || Operator == ">" || Operator == "<=" || Operator == ">=")
			{
				if (left is string) return compare(string.CompareOrdinal((string)left, (string)right));
				return compare(System.Convert.ToDecimal(left).CompareTo(System.Convert.ToDecimal(right)));
			}
			if (left is int && right is int)
			{
				int a = (int)left, b = (int)right;
				switch (Operator) { case "+": return a + b; case "-": return a - b; case "*": return a * b; case "/": return a / b; default: return a % b; }
			}
			if (left is double || right is double)
			{
				double a = System.Convert.ToDouble(left), b = System.Convert.ToDouble(right);
				switch (Operator) { case "+": return a + b; case "-": return a - b; case "*": return a * b; case "/": return a / b; default: return a % b; }
			}
			decimal x = System.Convert.ToDecimal(left), y = System.Convert.ToDecimal(right);
			switch (Operator) { case "+": return x + y; case "-": return x - y; case "*": return x * y; case "/": return x / y; default: return x % y; }
		}

		bool compare(int order)
		{
			switch (Operator) { case "<": return order < 0; case ">": return order > 0; case "<=": return order <= 0; default: return order >= 0; }
		}

		/// <summary>
		/// Nodes are equal when they are the same node (same guid), numbers when their values are.
		/// </summary>
		internal static bool AreEqual(object left, object right)
		{
			if (left == null || right == null) return left == null && right == null;
			if (left is Node && right is Node) return ((Node)left).Guid == ((Node)right).Guid;
			if (left is Kind && right is Kind) return left.Equals(right);
			if (left is ValueType && !(left is bool) && !(left is DateTime) && right is ValueType && !(right is bool) && !(right is DateTime))
				return System.Convert.ToDecimal(left) == System.Convert.ToDecimal(right);
			return left.Equals(right);
		}
	}
}
