using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// A named formula of a kind ("IsRoot" of Kind, "RuleSetIconFilter" of the root kind): once
	/// loaded in the parser, "node.Code" evaluates the formula with the node as source.
	/// </summary>
	public class GetterExpression
	{
		public readonly DataType ReturnedType;
		public readonly string Code;
		public readonly Kind Kind;
		public readonly Data.Node Node;
		public readonly string Formula;
		public readonly string Description;
		readonly ExpressionParser parser;
		ExpressionNode parsed;

		public GetterExpression(DataType returnedType, string code, Kind kind, Data.Node node, string formula, string description, ExpressionParser parser)
		{
			ReturnedType = returnedType;
			Code = code;
			Kind = kind;
			Node = node;
			Formula = formula;
			Description = description;
			this.parser = parser;
		}

		/// <summary>
		/// Parses the formula against the kind as source (and the Role kind as role).
		/// </summary>
		public void Parse()
		{
			Scope scope = new Scope { Source = Kind, Role = parser.RoleKind };
			parsed = parser.Parse(Formula, scope, ReturnedType);
		}

		internal void Invalidate() { parsed = null; }

		public object Evaluate(WritableNodeSet.Node roleNode, WritableNodeSet.Node sourceNode, BaseTransaction transaction)
		{
			return evaluate(new EvaluationContext { Parser = parser, Transaction = transaction, Role = roleNode, Source = sourceNode });
		}

		/// <summary>
		/// Taken as a member within an evaluation: same role and transaction, and the values
		/// already taken in it.
		/// </summary>
		internal object Evaluate(WritableNodeSet.Node sourceNode, EvaluationContext outer)
		{
			return evaluate(new EvaluationContext { Parser = parser, Transaction = outer.Transaction, Role = outer.Role, Source = sourceNode, Values = outer.Values });
		}

		object evaluate(EvaluationContext context)
		{
			if (parsed == null) Parse();
			return CastNode.Convert(parsed.Run(context), ReturnedType, context);
		}

		public override string ToString() { return Kind.Code + "." + Code; }
	}
}
