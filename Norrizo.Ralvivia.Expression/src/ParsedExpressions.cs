/*
 * Wraps expression text as typed expressions that are parsed in advance. The base class parses the
 * text once, at construction, against a Scope. The Scope lists the kind each node slot (role,
 * source, reference, target, candidate) will hold, together with the expected result type. Every
 * Evaluate fills the same slots with actual nodes and walks the stored tree through Run. Scalar
 * results then pass through Convert before a cast to a nullable type; node results are cast
 * directly, and node lists are rebuilt as a UniqueLinkedList. Subclasses differ only in which
 * slots they fill, whether they accept a trace node, and which DataType they expect.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// An expression text parsed against the kinds of the nodes it will be evaluated on. The
	/// name of each subclass tells the type it gives (Bool, String, Node...) and the nodes it is
	/// evaluated with: Role (the role it runs for, which decides what it may see), Source (the
	/// node at hand), Ref (the reference node of an insertion), Target (the node being inserted
	/// or updated), Candidate (a node being offered for choice); Static ones need no node.
	/// </summary>
	public abstract class ParsedExpression
	{
		/// <summary>The expression text.</summary>
		public readonly string Expression;
		/// <summary>
		/// Kept after parsing because every Run and every Convert puts it into the evaluation
		/// context.
		/// </summary>
		protected readonly ExpressionParser parser;
		/// <summary>
		/// Built once in the constructor and shared by all later runs; nothing here replaces it, so
		/// one instance always evaluates the same tree.
		/// </summary>
		internal readonly ExpressionNode Tree;

		/// <summary>
		/// Parsing happens here and not at each call, so Evaluate only walks Tree. The scope from
		/// the subclass fixes which node slots the text may use, and each subclass passes null at
		/// run time for every slot it left null in its scope.
		/// </summary>
		internal ParsedExpression(ExpressionParser parser, string expression, Scope scope, DataType expected)
		{
			this.parser = parser;
			Expression = expression;
			Tree = parser.Parse(expression, scope, expected);
		}

		/// <summary>The type the expression gives, with the kind of its nodes.</summary>
		public DataType ReturnedType { get { return Tree.Type; } }

		/// <summary>
		/// A plain value holder. OperationContext is Undefined for the node-bound forms and No for
		/// the static forms; in the Target forms the caller chooses it.
		/// </summary>
		internal static Scope NewScope(Kind role, Kind source, Kind reference, Kind target, Kind candidate, OperationContext context)
		{
			return new Scope { Role = role, Source = source, Reference = reference, Target = target, Candidate = candidate, OperationContext = context };
		}

		/// <summary>
		/// A new EvaluationContext is built for every call, so the node slots of one call are never
		/// seen by another call of the same expression.
		/// </summary>
		internal object Run(Node role, Node source, Node reference, Node target, Node candidate, ExecutionNode trace, BaseTransaction transaction)
		{
			EvaluationContext context = new EvaluationContext
			{
				Parser = parser, Transaction = transaction, Role = role, Source = source, Reference = reference, Target = target, Candidate = candidate, Trace = trace
			};
			object value = Tree.Run(context);
			// The trace is optional. When given, it records the raw value before any conversion
			// that the calling Evaluate applies.
			if (trace != null) trace.Result = value;
			return value;
		}

		/// <summary>
		/// The nodes of a list value, each once and in order; null stays null.
		/// </summary>
		internal static UniqueLinkedList<Node> ToNodeList(object value)
		{
			// The cast throws InvalidCastException if a non-null value is not a sequence of nodes.
			return value == null ? null : new UniqueLinkedList<Node>((IEnumerable<Node>)value);
		}

		/// <summary>
		/// The context built here has only the parser and the transaction set and no node slots, so
		/// a conversion sees none of the nodes the expression ran on.
		/// </summary>
		internal object Convert(object value, DataType type, BaseTransaction transaction)
		{
			return CastNode.Convert(value, type, new EvaluationContext { Parser = parser, Transaction = transaction });
		}

		public override string ToString() { return Expression; }
	}

	/// <summary>
	/// Source-only form: the role slot is null both in the scope and at run time, so the text can
	/// refer only to the source node. Example: Evaluate(n, t) runs the tree with Source = n, then
	/// converts the result to Bool.
	/// </summary>
	public class BoolSourceExpression : ParsedExpression
	{		public BoolSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.Bool)
		{ }
		public bool? Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			return (bool?)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.Bool, transaction);
		}
	}

	public class StringSourceExpression : ParsedExpression
	{		public StringSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.String)
		{ }
		/// <summary>
		/// Same path as the Bool form, with the result converted to String; a null from Convert
		/// stays null.
		/// </summary>
		public string Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			return (string)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.String, transaction);
		}
	}

	public class IntSourceExpression : ParsedExpression
	{		public IntSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.Int)
		{ }
		public int? Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			// The int? cast succeeds only if Convert returns null or a boxed int; any other boxed
			// type throws InvalidCastException. A null result gives a null int? rather than an
			// exception.
			return (int?)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.Int, transaction);
		}
	}

	public class DoubleSourceExpression : ParsedExpression
	{		public DoubleSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.Double)
		{ }
		public double? Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			return (double?)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.Double, transaction);
		}
	}

	public class DecimalSourceExpression : ParsedExpression
	{		public DecimalSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.Decimal)
		{ }
		public decimal? Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			return (decimal?)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.Decimal, transaction);
		}
	}

	public class DateTimeSourceExpression : ParsedExpression
	{		public DateTimeSourceExpression(ExpressionParser parser, string expression, Kind sourceKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.DateTime)
		{ }
		public DateTime? Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			return (DateTime?)Convert(Run(null, sourceNode, null, null, null, null, transaction), DataType.DateTime, transaction);
		}
	}

	public class NodeSourceExpression : ParsedExpression
	{		public NodeSourceExpression(ExpressionParser parser, string expression, Kind sourceKind, Kind returnedKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		public Node Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			// Node results skip Convert. The raw result is cast, which throws InvalidCastException
			// if the tree gives something other than a Node; a null result stays null.
			return (Node)Run(null, sourceNode, null, null, null, null, transaction);
		}
	}

	public class NodeListSourceExpression : ParsedExpression
	{		public NodeListSourceExpression(ExpressionParser parser, string expression, Kind sourceKind, Kind returnedKind)
			: base(parser, expression, NewScope(null, sourceKind, null, null, null, OperationContext.Undefined), DataType.GetNodeListDataType(returnedKind, parser))
		{ }
		public UniqueLinkedList<Node> Evaluate(Node sourceNode, BaseTransaction transaction)
		{
			// The list type was fixed at parse time from returnedKind; here the raw result is only
			// rebuilt as a UniqueLinkedList.
			return ToNodeList(Run(null, sourceNode, null, null, null, null, transaction));
		}
	}

	/// <summary>
	/// Role-only form: the text sees the role node but no source node.
	/// </summary>
	public class StringRoleExpression : ParsedExpression
	{		public StringRoleExpression(ExpressionParser parser, string expression, Kind roleKind)
			: base(parser, expression, NewScope(roleKind, null, null, null, null, OperationContext.Undefined), DataType.String)
		{ }
		public string Evaluate(Node roleNode, BaseTransaction transaction)
		{
			return (string)Convert(Run(roleNode, null, null, null, null, null, transaction), DataType.String, transaction);
		}
	}

	/// <summary>
	/// The first form that fills both role and source; every later node-bound family fills both as
	/// well.
	/// </summary>
	public class BoolRoleSourceExpression : ParsedExpression
	{		public BoolRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.Bool)
		{ }
		public bool? Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (bool?)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.Bool, transaction);
		}

		/// <summary>
		/// Same as the three-argument form, except that the raw result is recorded in
		/// executionNode. Null is accepted, because Run checks the trace before writing to it.
		/// </summary>
		public bool? Evaluate(Node roleNode, Node sourceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (bool?)Convert(Run(roleNode, sourceNode, null, null, null, executionNode, transaction), DataType.Bool, transaction);
		}
	}

	public class StringRoleSourceExpression : ParsedExpression
	{		public StringRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.String)
		{ }
		public string Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (string)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.String, transaction);
		}
	}

	public class IntRoleSourceExpression : ParsedExpression
	{		public IntRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.Int)
		{ }
		public int? Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (int?)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.Int, transaction);
		}
	}

	public class DoubleRoleSourceExpression : ParsedExpression
	{		public DoubleRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.Double)
		{ }
		public double? Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (double?)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.Double, transaction);
		}
	}

	public class DecimalRoleSourceExpression : ParsedExpression
	{		public DecimalRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.Decimal)
		{ }
		public decimal? Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (decimal?)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.Decimal, transaction);
		}
	}

	public class DateTimeRoleSourceExpression : ParsedExpression
	{		public DateTimeRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.DateTime)
		{ }
		public DateTime? Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (DateTime?)Convert(Run(roleNode, sourceNode, null, null, null, null, transaction), DataType.DateTime, transaction);
		}
	}

	public class NodeRoleSourceExpression : ParsedExpression
	{		public NodeRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		public Node Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, null, null, null, null, transaction);
		}
	}

	public class NodeListRoleSourceExpression : ParsedExpression
	{		public NodeListRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.GetNodeListDataType(returnedKind, parser))
		{ }
		public UniqueLinkedList<Node> Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return ToNodeList(Run(roleNode, sourceNode, null, null, null, null, transaction));
		}

		public UniqueLinkedList<Node> Evaluate(Node roleNode, Node sourceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return ToNodeList(Run(roleNode, sourceNode, null, null, null, executionNode, transaction));
		}
	}

	/// <summary>
	/// Expects a node list of any kind. The actual kind comes out of parsing and is read back
	/// through ReturnedKind, whereas in NodeListRoleSourceExpression the caller fixes the kind.
	/// </summary>
	public class AnyNodeListRoleSourceExpression : ParsedExpression
	{		public AnyNodeListRoleSourceExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, null, OperationContext.Undefined), DataType.NodeList)
		{ }
		/// <summary>The kind of the nodes the expression gives.</summary>
		public Kind ReturnedKind { get { return ReturnedType.Kind; } }

		public UniqueLinkedList<Node> Evaluate(Node roleNode, Node sourceNode, BaseTransaction transaction)
		{
			return ToNodeList(Run(roleNode, sourceNode, null, null, null, null, transaction));
		}

		public UniqueLinkedList<Node> Evaluate(Node roleNode, Node sourceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return ToNodeList(Run(roleNode, sourceNode, null, null, null, executionNode, transaction));
		}
	}

	/// <summary>
	/// Adds the candidate slot; the reference and target slots stay null.
	/// </summary>
	public class BoolRoleSourceCandidateExpression : ParsedExpression
	{		public BoolRoleSourceCandidateExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind candidateKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, candidateKind, OperationContext.Undefined), DataType.Bool)
		{ }
		public bool? Evaluate(Node roleNode, Node sourceNode, Node candidateNode, BaseTransaction transaction)
		{
			return (bool?)Convert(Run(roleNode, sourceNode, null, null, candidateNode, null, transaction), DataType.Bool, transaction);
		}
	}

	public class NodeRoleSourceCandidateExpression : ParsedExpression
	{		public NodeRoleSourceCandidateExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind candidateKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, null, candidateKind, OperationContext.Undefined), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		/// <summary>
		/// The candidate node goes into the fifth slot of Run; the result is cast without
		/// conversion, like the other node forms.
		/// </summary>
		public Node Evaluate(Node roleNode, Node sourceNode, Node candidateNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, null, null, candidateNode, null, transaction);
		}
	}

	/// <summary>
	/// The Ref forms always take an executionNode argument; passing null is allowed and records
	/// nothing.
	/// </summary>
	public class StringRoleSourceRefExpression : ParsedExpression
	{		public StringRoleSourceRefExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind referenceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, null, null, OperationContext.Undefined), DataType.String)
		{ }
		public string Evaluate(Node roleNode, Node sourceNode, Node referenceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (string)Convert(Run(roleNode, sourceNode, referenceNode, null, null, executionNode, transaction), DataType.String, transaction);
		}
	}

	public class IntRoleSourceRefExpression : ParsedExpression
	{		public IntRoleSourceRefExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind referenceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, null, null, OperationContext.Undefined), DataType.Int)
		{ }
		public int? Evaluate(Node roleNode, Node sourceNode, Node referenceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (int?)Convert(Run(roleNode, sourceNode, referenceNode, null, null, executionNode, transaction), DataType.Int, transaction);
		}
	}

	public class NodeRoleSourceRefExpression : ParsedExpression
	{		public NodeRoleSourceRefExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind referenceKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, null, null, OperationContext.Undefined), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		public Node Evaluate(Node roleNode, Node sourceNode, Node referenceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, referenceNode, null, null, executionNode, transaction);
		}
	}

	/// <summary>
	/// As with the list form, the node kind is whatever parsing finds, exposed through
	/// ReturnedKind.
	/// </summary>
	public class AnyNodeRoleSourceRefExpression : ParsedExpression
	{		public AnyNodeRoleSourceRefExpression(ExpressionParser parser, string expression, Kind roleKind, Kind sourceKind, Kind referenceKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, null, null, OperationContext.Undefined), DataType.Node)
		{ }
		/// <summary>The kind of the nodes the expression gives.</summary>
		public Kind ReturnedKind { get { return ReturnedType.Kind; } }

		public Node Evaluate(Node roleNode, Node sourceNode, Node referenceNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, referenceNode, null, null, executionNode, transaction);
		}
	}

	/// <summary>
	/// The Target forms are the only node-bound ones whose OperationContext comes from the caller
	/// instead of being Undefined.
	/// </summary>
	public class NodeRoleSourceTargetExpression : ParsedExpression
	{		public NodeRoleSourceTargetExpression(ExpressionParser parser, string expression, OperationContext operationContext, Kind roleKind, Kind sourceKind, Kind targetKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, targetKind, null, operationContext), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		public Node Evaluate(Node roleNode, Node sourceNode, Node targetNode, BaseTransaction transaction)
		{
			// This overload passes null as the trace, so nothing is recorded.
			return (Node)Run(roleNode, sourceNode, null, targetNode, null, null, transaction);
		}

		public Node Evaluate(Node roleNode, Node sourceNode, Node targetNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, null, targetNode, null, executionNode, transaction);
		}
	}

	/// <summary>
	/// Fills role, source, reference and target; only the candidate slot stays null.
	/// </summary>
	public class NodeRoleSourceRefTargetExpression : ParsedExpression
	{		public NodeRoleSourceRefTargetExpression(ExpressionParser parser, string expression, OperationContext operationContext, Kind roleKind, Kind sourceKind, Kind referenceKind, Kind targetKind, Kind returnedKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, targetKind, null, operationContext), DataType.GetNodeDataType(returnedKind, parser))
		{ }
		public Node Evaluate(Node roleNode, Node sourceNode, Node referenceNode, Node targetNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, referenceNode, targetNode, null, null, transaction);
		}

		public Node Evaluate(Node roleNode, Node sourceNode, Node referenceNode, Node targetNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return (Node)Run(roleNode, sourceNode, referenceNode, targetNode, null, executionNode, transaction);
		}
	}

	/// <summary>
	/// The result type is a constructor argument instead of being fixed by the class. It is stored
	/// so that each raw result is converted to the same type the text was parsed against.
	/// </summary>
	public class ObjectRoleSourceTargetExpression : ParsedExpression
	{
		readonly DataType valueType;

		public ObjectRoleSourceTargetExpression(ExpressionParser parser, string expression, OperationContext operationContext, DataType valueType, Kind roleKind, Kind sourceKind, Kind targetKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, null, targetKind, null, operationContext), valueType)
		{
			this.valueType = valueType;
		}

		public object Evaluate(Node roleNode, Node sourceNode, Node targetNode, BaseTransaction transaction)
		{
			// Returns a boxed value typed as object; the caller must cast it to the runtime type
			// that matches valueType.
			return Convert(Run(roleNode, sourceNode, null, targetNode, null, null, transaction), valueType, transaction);
		}

		public object Evaluate(Node roleNode, Node sourceNode, Node targetNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return Convert(Run(roleNode, sourceNode, null, targetNode, null, executionNode, transaction), valueType, transaction);
		}
	}

	/// <summary>
	/// Same as ObjectRoleSourceTargetExpression, with the reference slot added to both the scope
	/// and the run.
	/// </summary>
	public class ObjectRoleSourceRefTargetExpression : ParsedExpression
	{
		readonly DataType valueType;

		public ObjectRoleSourceRefTargetExpression(ExpressionParser parser, string expression, OperationContext operationContext, DataType valueType, Kind roleKind, Kind sourceKind, Kind referenceKind, Kind targetKind)
			: base(parser, expression, NewScope(roleKind, sourceKind, referenceKind, targetKind, null, operationContext), valueType)
		{
			this.valueType = valueType;
		}

		public object Evaluate(Node roleNode, Node sourceNode, Node referenceNode, Node targetNode, BaseTransaction transaction)
		{
			return Convert(Run(roleNode, sourceNode, referenceNode, targetNode, null, null, transaction), valueType, transaction);
		}

		public object Evaluate(Node roleNode, Node sourceNode, Node referenceNode, Node targetNode, ExecutionNode executionNode, BaseTransaction transaction)
		{
			return Convert(Run(roleNode, sourceNode, referenceNode, targetNode, null, executionNode, transaction), valueType, transaction);
		}
	}

	/// <summary>
	/// The static forms parse with every kind null and OperationContext.No, so the text can refer
	/// to no node; Run gets null in every slot.
	/// </summary>
	public class BoolStaticExpression : ParsedExpression, IStaticExpression
	{
		public BoolStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.Bool)
		{ }

		public bool? Evaluate(BaseTransaction transaction)
		{
			return (bool?)Convert(Run(null, null, null, null, null, null, transaction), DataType.Bool, transaction);
		}

		/// <summary>
		/// Boxing a bool? that has no value gives a null reference, so callers through
		/// IStaticExpression see null for a null result.
		/// </summary>
		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class StringStaticExpression : ParsedExpression, IStaticExpression
	{
		public StringStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.String)
		{ }

		public string Evaluate(BaseTransaction transaction)
		{
			return (string)Convert(Run(null, null, null, null, null, null, transaction), DataType.String, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class IntStaticExpression : ParsedExpression, IStaticExpression
	{
		public IntStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.Int)
		{ }

		public int? Evaluate(BaseTransaction transaction)
		{
			return (int?)Convert(Run(null, null, null, null, null, null, transaction), DataType.Int, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class DoubleStaticExpression : ParsedExpression, IStaticExpression
	{
		public DoubleStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.Double)
		{ }

		public double? Evaluate(BaseTransaction transaction)
		{
			return (double?)Convert(Run(null, null, null, null, null, null, transaction), DataType.Double, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class DecimalStaticExpression : ParsedExpression, IStaticExpression
	{
		public DecimalStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.Decimal)
		{ }

		public decimal? Evaluate(BaseTransaction transaction)
		{
			return (decimal?)Convert(Run(null, null, null, null, null, null, transaction), DataType.Decimal, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class DateTimeStaticExpression : ParsedExpression, IStaticExpression
	{
		public DateTimeStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.DateTime)
		{ }

		public DateTime? Evaluate(BaseTransaction transaction)
		{
			return (DateTime?)Convert(Run(null, null, null, null, null, null, transaction), DataType.DateTime, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class ObjectStaticExpression : ParsedExpression, IStaticExpression
	{
		/// <summary>
		/// A null expected type is handed to the parser, and Evaluate skips Convert, so the raw
		/// result of the tree is returned as it is.
		/// </summary>
		public ObjectStaticExpression(ExpressionParser parser, string expression)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), null)
		{ }

		public object Evaluate(BaseTransaction transaction)
		{
			return Run(null, null, null, null, null, null, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class NodeStaticExpression : ParsedExpression, IStaticExpression
	{
		public NodeStaticExpression(ExpressionParser parser, string expression, Kind returnedKind)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.GetNodeDataType(returnedKind, parser))
		{ }

		public Node Evaluate(BaseTransaction transaction)
		{
			// Cast without conversion, as in the other node forms; a value that is not a Node
			// throws InvalidCastException.
			return (Node)Run(null, null, null, null, null, null, transaction);
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}

	public class NodeListStaticExpression : ParsedExpression, IStaticExpression
	{
		public NodeListStaticExpression(ExpressionParser parser, string expression, Kind returnedKind)
			: base(parser, expression, NewScope(null, null, null, null, null, OperationContext.No), DataType.GetNodeListDataType(returnedKind, parser))
		{ }

		public UniqueLinkedList<Node> Evaluate(BaseTransaction transaction)
		{
			// The raw result goes to ToNodeList, so a null result stays null and a non-list value
			// throws on the cast.
			return ToNodeList(Run(null, null, null, null, null, null, transaction));
		}

		public object UntypedEvaluate(BaseTransaction readingTransaction) { return Evaluate(readingTransaction); }
	}
}
