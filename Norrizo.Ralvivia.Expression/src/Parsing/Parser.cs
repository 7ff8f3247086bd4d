/*
 * Turns the text of an expression into a tree of typed expression nodes, then attaches to member
 * nodes the delegates that compute their values when the tree is evaluated. Parse first splits the
 * whole text into tokens, then descends from the conditional operator down through the binary
 * precedence levels, unary operators and casts to member chains and primary names, and checks that
 * the parse stopped at the end token. The token list and its read index are the only parse state;
 * the scope's Loops list is pushed and popped around the arguments of looping functions, just as
 * the evaluation helpers push each visited node onto the context's Loops. With syntaxOnly every
 * node is typed Object and names are never resolved, so only the grammar is checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression.Parsing
{
	/// <summary>
	/// The kinds of the nodes an expression may name, and the loops ("current" nodes) open at
	/// the point being parsed.
	/// </summary>
	internal class Scope
	{
		/// <summary>
		/// The kinds of the context nodes the expression may name; a null kind means the matching
		/// variable is rejected with a semantic error, except that a missing source falls back to
		/// the role.
		/// </summary>
		public Kind Role, Source, Reference, Target, Candidate;
		public OperationContext OperationContext;
		/// <summary>
		/// The element types of the open loops, outermost first and innermost last; loopIndex picks
		/// among them, and while the list is empty "current" names are resolved like any other
		/// name.
		/// </summary>
		public readonly List<DataType> Loops = new List<DataType>();
	}

	internal class Token
	{
		public string Type; // "id", "num", "str", "op", "end"
		public string Text;
		/// <summary>
		/// The parsed value of a "num" token (int, double or decimal) or the unescaped content of a
		/// "str" token; null for other token types.
		/// </summary>
		public object Value;
		public int Position;
	}

	/// <summary>
	/// Recursive-descent parser of the expression language. It builds the expression tree and
	/// checks every name against the kinds of the scope; with syntaxOnly it checks only the
	/// grammar.
	/// </summary>
	internal class Parser
	{
		/// <summary>
		/// Two-character operators come before their one-character prefixes because Array.Find
		/// returns the first match: "&lt;=" must win over "&lt;". A lone "=" or "|" matches nothing
		/// and is a syntax error.
		/// </summary>
		static readonly string[] operators = { "||", "&&", "==", "!=", "<=", ">=", "??", "+", "-", "*", "/", "%", "!", "<", ">", "?", ":", "(", ")", ",", "." };
		static readonly Dictionary<string, DataType> scalarTypes = new Dictionary<string, DataType>
		{
			{ "string", DataType.String }, { "int", DataType.Int }, { "double", DataType.Double }, { "decimal", DataType.Decimal },
			{ "bool", DataType.Bool }, { "DateTime", DataType.DateTime }, { "object", DataType.Object }
		};
		/// <summary>
		/// On a node list these names go to listFunction before the kind's own members are looked
		/// up, so a member with one of these names is never reached through a list.
		/// </summary>
		static readonly string[] listFunctions = { "Count", "First", "Filter", "Union", "Contains", "Min" };

		readonly ExpressionParser owner;
		readonly string text;
		readonly Scope scope;
		readonly bool syntaxOnly;
		/// <summary>
		/// Filled once by tokenize and always ending with an "end" token; nothing consumes that
		/// token, so index never runs past it and peek stays valid.
		/// </summary>
		readonly List<Token> tokens = new List<Token>();
		int index;

		Parser(ExpressionParser owner, string text, Scope scope, bool syntaxOnly)
		{
			this.owner = owner;
			// A null text becomes empty, which tokenizes to a lone end token; parsing it then
			// fails in parsePrimary with "unexpected 'end of expression'".
			this.text = text ?? "";
			this.scope = scope;
			this.syntaxOnly = syntaxOnly;
		}

		internal static ExpressionNode Parse(ExpressionParser owner, string text, Scope scope, bool syntaxOnly)
		{
			Parser parser = new Parser(owner, text, scope, syntaxOnly);
			// The whole text is tokenized before parsing, so a lexical error anywhere is reported
			// before any grammar or name error.
			parser.tokenize();
			ExpressionNode node = parser.parseExpression();
			// Whatever the top-level expression did not consume is an error: "a b" parses "a" and
			// then stops at "b".
			if (parser.peek.Type != "end")
				throw parser.syntaxError(parser.peek.Position, "unexpected '" + parser.peek.Text + "'");
			return node;
		}

		#region errors
		void where(int position, out int line, out int column)
		{
			line = 1; column = 1;
			for (int i = 0; i < position && i < text.Length; i++)
			{
				if (text[i] == '\n') { line++; column = 1; }
				else column++;
			}
		}

		/// <summary>
		/// Returns the exception instead of throwing it, so call sites read "throw
		/// syntaxError(...)" and the compiler knows control does not continue.
		/// </summary>
		SyntacticParsingException syntaxError(int position, string why)
		{
			int line, column;
			where(position, out line, out column);
			return new SyntacticParsingException(line, column, why);
		}

		SemanticParsingException semanticError(int position, string why)
		{
			int line, column;
			where(position, out line, out column);
			return new SemanticParsingException(line, column, why);
		}
		#endregion

		#region tokens
		/// <summary>
		/// Each pass skips white space and comments, then reads one token at i and appends it; the
		/// loop ends only by adding the end token or by throwing.
		/// </summary>
		void tokenize()
		{
			int i = 0;
			while (true)
			{
				while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
				// a comment "/* ... */" counts as white space
				if (string.CompareOrdinal(text, i, "/*", 0, 2) == 0)
				{
					int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
					if (end < 0) throw syntaxError(i, "comment not closed");
					i = end + 2;
					continue;
				}
				Token token = new Token { Position = i };
				// The end token is positioned at the text length, so "expected" errors at the end
				// of the text point just past the last character.
				if (i >= text.Length) { token.Type = "end"; token.Text = "end of expression"; tokens.Add(token); return; }
				char ch = text[i];
				if (char.IsLetter(ch) || ch == '_')
				{
					int start = i;
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
					token.Type = "id";
					token.Text = text.Substring(start, i - start);
				}
				else if (char.IsDigit(ch))
				{
					// The regex is anchored at i, so "12abc" gives the number "12" followed by the
					// identifier "abc", and "1.x" gives "1" followed by the "." operator.
					Match number = Regex.Match(text.Substring(i), @"^\d+(\.\d+)?[mMdD]?");
					token.Type = "num";
					token.Text = number.Value;
					string digits = number.Value.TrimEnd('m', 'M', 'd', 'D');
					// The suffix decides the type first: "2.5m" is decimal 2.5; "2.5" and "2d" are
					// double; "7" is int. Invariant culture makes "." the decimal separator
					// whatever the machine culture.
					if (number.Value.EndsWith("m") || number.Value.EndsWith("M")) token.Value = decimal.Parse(digits, CultureInfo.InvariantCulture);
					else if (digits.Contains(".") || number.Value.EndsWith("d") || number.Value.EndsWith("D")) token.Value = double.Parse(digits, CultureInfo.InvariantCulture);
					else token.Value = int.Parse(digits, CultureInfo.InvariantCulture);
					i += number.Value.Length;
				}
				else if (ch == '"')
				{
					System.Text.StringBuilder value = new System.Text.StringBuilder();
					i++;
					while (i < text.Length && text[i] != '"')
					{
						// Only \n and \t are translated; any other escaped character is taken as
						// it is, so \" gives a quote and \\ a backslash. A backslash as the very
						// last character is kept, and the loop then ends without a closing quote.
						if (text[i] == '\\' && i + 1 < text.Length)
						{
							i++;
							value.Append(text[i] == 'n' ? '\n' : text[i] == 't' ? '\t' : text[i]);
						}
						else value.Append(text[i]);
						i++;
					}
					if (i >= text.Length) throw syntaxError(token.Position, "string not closed");
					i++;
					token.Type = "str";
					token.Value = value.ToString();
					// Text keeps the raw quoted source with its escapes, while Value holds the
					// unescaped string.
					token.Text = text.Substring(token.Position, i - token.Position);
				}
				else
				{
					// The closure reads i as it is when Find runs, so each operator is compared at
					// the current character.
					string op = Array.Find(operators, o => string.CompareOrdinal(text, i, o, 0, o.Length) == 0);
					if (op == null) throw syntaxError(i, "unexpected character '" + ch + "'");
					token.Type = "op";
					token.Text = op;
					i += op.Length;
				}
				tokens.Add(token);
			}
		}

		Token peek { get { return tokens[index]; } }
		/// <summary>
		/// The offset is clamped to the last token, so looking ahead past the end always sees the
		/// end token.
		/// </summary>
		Token peekAt(int offset) { return tokens[Math.Min(index + offset, tokens.Count - 1)]; }
		bool isOp(string op) { return peek.Type == "op" && peek.Text == op; }
		bool accept(string op) { if (!isOp(op)) return false; index++; return true; }
		void expect(string op)
		{
			if (!accept(op)) throw syntaxError(peek.Position, "'" + op + "' expected instead of '" + peek.Text + "'");
		}
		/// <summary>
		/// The span runs from start to the end of the last consumed token, so at least one token
		/// must have been read since start; comments inside the span are kept, and leading or
		/// trailing white space is trimmed.
		/// </summary>
		string textFrom(int start) { return text.Substring(start, tokens[index - 1].Position + tokens[index - 1].Text.Length - start).Trim(); }

		/// <summary>
		/// Every finished node passes through here, so its Text is the exact source span it was
		/// parsed from and semantic errors can quote it.
		/// </summary>
		T done<T>(T node, int start, DataType type) where T : ExpressionNode
		{
			node.Type = type;
			node.Position = start;
			node.Text = textFrom(start);
			return node;
		}
		#endregion

		#region expressions
		/// <summary>
		/// Both branches are full expressions, so "a ? b : c ? d : e" groups as "a ? b : (c ? d :
		/// e)". The condition is type-checked only after both branches are parsed.
		/// </summary>
		ExpressionNode parseExpression()
		{
			int start = peek.Position;
			ExpressionNode condition = parseCoalesce();
			if (!accept("?")) return condition;
			ExpressionNode whenTrue = parseExpression();
			expect(":");
			ExpressionNode whenFalse = parseExpression();
			checkType(condition, DataType.Bool);
			return done(new ConditionalNode { Condition = condition, WhenTrue = whenTrue, WhenFalse = whenFalse }, start, commonType(whenTrue, whenFalse, start));
		}

		/// <summary>
		/// Right-associative through recursion: "a ?? b ?? c" is "a ?? (b ?? c)". It binds more
		/// loosely than "||" and more tightly than "?:".
		/// </summary>
		ExpressionNode parseCoalesce()
		{
			int start = peek.Position;
			ExpressionNode left = parseBinary(0);
			if (!accept("??")) return left;
			ExpressionNode right = parseCoalesce();
			return done(new BinaryNode { Operator = "??", Left = left, Right = right }, start, commonType(left, right, start));
		}

		/// <summary>
		/// Index 0 binds loosest and the last index binds tightest; parseBinary(levels.Length)
		/// falls through to unary operators.
		/// </summary>
		static readonly string[][] levels =
		{
			new[] { "||" }, new[] { "&&" }, new[] { "==", "!=" }, new[] { "<", ">", "<=", ">=" }, new[] { "+", "-" }, new[] { "*", "/", "%" }
		};

		/// <summary>
		/// Each level parses its tighter operand first, then loops, which makes operators
		/// left-associative: "a - b - c" becomes "(a - b) - c". start stays at the beginning of the
		/// whole chain, so every node's Text covers all of its left side.
		/// </summary>
		ExpressionNode parseBinary(int level)
		{
			if (level == levels.Length) return parseUnary();
			int start = peek.Position;
			ExpressionNode left = parseBinary(level + 1);
			while (true)
			{
				// "is" is an identifier token, not an operator, and is handled only at the
				// relational level: "a + b is K" is "(a + b) is K", and "x is K == true" is "(x is
				// K) == true".
				if (level == 3 && peek.Type == "id" && peek.Text == "is")
				{
					index++;
					Token kindName = peek;
					if (kindName.Type != "id") throw syntaxError(kindName.Position, "kind name expected after 'is'");
					index++;
					Kind kind = syntaxOnly ? null : owner.FindKindByName(kindName.Text);
					if (kind == null && !syntaxOnly) throw semanticError(kindName.Position, "unknown kind '" + kindName.Text + "'");
					// The operand must be a node or untyped; a node list or a scalar is rejected.
					if (!syntaxOnly && !left.Type.IsNode && left.Type != DataType.Object)
						throw semanticError(start, "'is' needs a node, not " + left.Type);
					left = done(new IsNode { Operand = left, Kind = kind }, start, DataType.Bool);
					continue;
				}
				// Finds which operator of this level, if any, is the next token; when none is, the
				// chain ends and left is returned.
				string op = Array.Find(levels[level], o => isOp(o));
				if (op == null) return left;
				index++;
				ExpressionNode right = parseBinary(level + 1);
				left = done(new BinaryNode { Operator = op, Left = left, Right = right }, start, binaryType(op, left, right, start));
			}
		}

		ExpressionNode parseUnary()
		{
			int start = peek.Position;
			// Prefix operators recurse into parseUnary, so "!!a" and "- -1" nest. "-" keeps its
			// operand's type, and "!" is typed Bool.
			if (isOp("!") || isOp("-"))
			{
				string op = peek.Text;
				index++;
				ExpressionNode operand = parseUnary();
				if (op == "!") checkType(operand, DataType.Bool);
				else if (!syntaxOnly && !operand.Type.IsNumber && operand.Type != DataType.Object)
					throw semanticError(start, "'-' needs a number, not " + operand.Type);
				return done(new UnaryNode { Operator = op, Operand = operand }, start, op == "!" ? DataType.Bool : operand.Type);
			}
			// "(name)" is read as a cast only when the next token can start an operand (a name,
			// number, string, "(" or "!"), so "(a) - b" stays a subtraction. In syntaxOnly mode
			// any such "(name)" counts as a cast; otherwise an unknown name falls through and is
			// parsed as a parenthesized expression.
			if (isOp("(") && peekAt(1).Type == "id" && peekAt(2).Type == "op" && peekAt(2).Text == ")" && startsOperand(peekAt(3)))
			{
				string typeName = peekAt(1).Text;
				DataType type = castType(typeName);
				if (type != null || syntaxOnly)
				{
					index += 3;
					ExpressionNode operand = parseUnary();
					// Only casts to a kind are checked here; casts to a scalar type accept any
					// operand.
					if (type != null && type.Kind != null)
					{
						if (!operand.Type.IsNode && !operand.Type.IsNodeList && operand.Type != DataType.Object)
							throw semanticError(start, "can't cast " + operand.Type + " as " + typeName);
						// Casting a node list to a kind gives a list of that kind, so "(K) items"
						// keeps the list shape.
						type = operand.Type.IsNodeList ? DataType.GetNodeListDataType(type.Kind, owner) : type;
					}
					return done(new CastNode { Operand = operand }, start, type ?? DataType.Object);
				}
			}
			return parsePostfix();
		}

		static bool startsOperand(Token token)
		{
			return token.Type == "id" || token.Type == "num" || token.Type == "str" || token.Type == "op" && (token.Text == "(" || token.Text == "!");
		}

		/// <summary>
		/// Scalar names here match the dictionary keys exactly, so "(Int) x" is looked up as a
		/// kind, unlike scalarType below, which ignores case.
		/// </summary>
		DataType castType(string name)
		{
			DataType type;
			if (scalarTypes.TryGetValue(name, out type)) return type;
			if (syntaxOnly) return null;
			Kind kind = owner.FindKindByName(name);
			return kind == null ? null : DataType.GetNodeDataType(kind, owner);
		}

		ExpressionNode parsePostfix()
		{
			int start = peek.Position;
			ExpressionNode node = parsePrimary();
			// Each ".name" applies to the result of the previous step, and start stays fixed so
			// the Text of every step covers the whole chain.
			while (accept("."))
			{
				Token name = peek;
				if (name.Type != "id") throw syntaxError(name.Position, "name expected after '.'");
				index++;
				node = parseMember(node, name, start);
			}
			return node;
		}

		ExpressionNode parsePrimary()
		{
			Token token = peek;
			int start = token.Position;
			if (token.Type == "num" || token.Type == "str")
			{
				index++;
				// The literal's type comes from the CLR type of the parsed value: int, double,
				// decimal or string.
				return done(new LiteralNode { Value = token.Value }, start, DataType.GetDataType(token.Value.GetType()));
			}
			if (accept("("))
			{
				ExpressionNode inner = parseExpression();
				expect(")");
				// Parentheses make no node of their own, so the inner node keeps its own Position
				// and Text, without the parentheses.
				return inner;
			}
			if (token.Type != "id") throw syntaxError(token.Position, "unexpected '" + token.Text + "'");
			index++;
			switch (token.Text)
			{
				case "true": return done(new LiteralNode { Value = true }, start, DataType.Bool);
				case "false": return done(new LiteralNode { Value = false }, start, DataType.Bool);
				case "null": return done(new LiteralNode { Value = null }, start, DataType.Null);
			}
			return parseIdentifier(token, start);
		}
		#endregion

		#region names
		/// <summary>
		/// The second group must begin with a capital, digit or underscore, so "sourceNode" and
		/// "caller" match but "sources" does not; "caller" is an alias of "role".
		/// </summary>
		static readonly Regex contextName = new Regex(@"^(source|target|candidate|reference|role|caller)([A-Z0-9_].*)?$");
		/// <summary>
		/// Matches "current", "current1", "currentKind" and "current1Kind"; the digits give the
		/// rank and the rest is looked up as a kind name in loopIndex.
		/// </summary>
		static readonly Regex loopName = new Regex(@"^current(\d*)(.*)$");

		/// <summary>
		/// Names are tried in this order: root, loop variables, context variables, NewNodeList, a
		/// member of the root kind, a kind name, and a scalar type followed by "."; the first one
		/// that applies wins.
		/// </summary>
		ExpressionNode parseIdentifier(Token token, int start)
		{
			string name = token.Text;
			// Without name checking every identifier becomes an untyped placeholder literal, but a
			// following argument list is still parsed so the grammar inside it is checked.
			if (syntaxOnly)
			{
				if (isOp("(")) parseArguments(DataType.Object, name);
				return done(new LiteralNode(), start, DataType.Object);
			}
			if (name == "root")
				return done(new VariableNode { Variable = "root" }, start, DataType.GetNodeDataType(owner.WritableNodeSet.RootKind, owner));
			Match loop = loopName.Match(name);
			// Loop names are recognized only while a loop is open; otherwise a name such as
			// "currentX" goes on through the other cases below.
			if (loop.Success && scope.Loops.Count > 0)
				return done(new VariableNode { Variable = "current", LoopIndex = loopIndex(loop) }, start, scope.Loops[loopIndex(loop)]);
			Match context = contextName.Match(name);
			if (context.Success)
			{
				string variable = context.Groups[1].Value == "caller" ? "role" : context.Groups[1].Value;
				Kind kind = variable == "source" ? scope.Source : variable == "target" ? scope.Target : variable == "candidate" ? scope.Candidate
					: variable == "reference" ? scope.Reference : scope.Role;
				// An expression without a source kind but with a role reads "source" as the role
				// node.
				if (kind == null && variable == "source" && scope.Role != null) { variable = "role"; kind = scope.Role; }
				if (kind == null) throw semanticError(start, "'" + name + "' can't be used here: this expression has no " + variable + " node");
				return done(new VariableNode { Variable = variable }, start, DataType.GetNodeDataType(kind, owner));
			}
			if (name == "NewNodeList")
			{
				List<ExpressionNode> args = parseArguments(null, name);
				// The single argument must be a kind name (a KindNode), as in "NewNodeList(K)";
				// the list built at evaluation is always empty and typed as a list of that kind.
				if (args.Count != 1 || !args[0].Type.IsType) throw semanticError(start, "NewNodeList needs a kind");
				return done(new MemberNode { Name = name, Args = args, Call = (m, t, c) => new List<Node>() }, start, DataType.GetNodeListDataType(args[0].Type.Kind, owner));
			}
			Kind rootKind = owner.WritableNodeSet.RootKind;
			MemberInfo rootMember = owner.FindMember(rootKind, name);
			// A root member is used bare only when the call shape fits: a member taking arguments
			// must be followed by "(" and a member without arguments must not be. Otherwise
			// resolution goes on to kind names.
			if (rootMember != null && (rootMember.ArgTypes.Length > 0) == isOp("("))
			{
				ExpressionNode root = new VariableNode { Variable = "root", Type = DataType.GetNodeDataType(rootKind, owner), Text = "root" };
				return parseMember(root, token, start);
			}
			Kind named = owner.FindKindByName(name);
			if (named != null)
				return done(new KindNode(), start, DataType.GetKindType(named));
			// This lookup ignores case, so "Double.Epsilon" and "double.Epsilon" both find the
			// double type; without a following "." the name is unknown.
			DataType scalar = scalarType(name);
			if (scalar != null && isOp("."))
				return parseStaticMember(scalar, start);
			throw semanticError(start, "unknown name '" + name + "'");
		}

		static DataType scalarType(string name)
		{
			foreach (KeyValuePair<string, DataType> scalar in scalarTypes)
				if (string.Equals(scalar.Key, name, StringComparison.OrdinalIgnoreCase)) return scalar.Value;
			return null;
		}

		/// <summary>
		/// "DateTime.Now", "decimal.Min", "Double.Epsilon": a static value of a scalar type; Min
		/// and Max stand for MinValue and MaxValue. Properties (Now, Today) are read at each
		/// evaluation.
		/// </summary>
		ExpressionNode parseStaticMember(DataType scalar, int start)
		{
			expect(".");
			Token nameToken = peek;
			if (nameToken.Type != "id") throw syntaxError(nameToken.Position, "name expected after '.'");
			index++;
			// "Min" and "Max" become "MinValue" and "MaxValue"; any other name is looked up as
			// written, so "MinValue" also works.
			string name = nameToken.Text == "Min" || nameToken.Text == "Max" ? nameToken.Text + "Value" : nameToken.Text;
			System.Reflection.FieldInfo field = scalar.ClrType.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
			// A field is read once, during parsing, and frozen into a literal.
			if (field != null)
				return done(new LiteralNode { Value = field.GetValue(null) }, start, DataType.GetDataType(field.FieldType));
			System.Reflection.PropertyInfo property = scalar.ClrType.GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
			if (property == null) throw semanticError(nameToken.Position, "'" + nameToken.Text + "' is not a member of " + scalar);
			// The property object is captured by the closure, so each evaluation calls its getter
			// again.
			return done(new MemberNode { Name = name, Call = (m, t, c) => property.GetValue(null, null) }, start, DataType.GetDataType(property.PropertyType));
		}

		/// <summary>
		/// "currentXxx" names the innermost open loop; a kind name after "current" picks the loop
		/// over that kind and a number the n-th such loop from the outermost (current1Kind is the
		/// second loop over kinds).
		/// </summary>
		int loopIndex(Match loop)
		{
			// Trace with Loops over kinds [A, B, A]: "currentA" matches indexes [0, 2] and gives
			// 0; "current1A" gives 2; "current" has no kind, so it gives the innermost, 2;
			// "current1" has no kind, so it gives index 1.
			int rank = loop.Groups[1].Value.Length > 0 ? int.Parse(loop.Groups[1].Value) : 0;
			// An unknown kind name after "current" counts as no kind, and the name then falls back
			// to the rank or the innermost loop.
			Kind kind = loop.Groups[2].Value.Length > 0 ? owner.FindKindByName(loop.Groups[2].Value) : null;
			List<int> matching = new List<int>();
			for (int i = 0; i < scope.Loops.Count; i++)
				if (kind != null && scope.Loops[i].Kind != null && scope.Loops[i].Kind.Is(kind)) matching.Add(i);
			if (rank < matching.Count) return matching[rank];
			// A rank beyond both the matches and the loops falls back to the innermost loop.
			return loop.Groups[1].Value.Length > 0 && rank < scope.Loops.Count ? rank : scope.Loops.Count - 1;
		}

		/// <summary>
		/// Parses "(a, b...)" when present. The arguments of Filter, Min, AddRecurse and FindRecurse
		/// are parsed inside a loop whose current node is of the given type.
		/// </summary>
		List<ExpressionNode> parseArguments(DataType loopType, string function)
		{
			List<ExpressionNode> args = new List<ExpressionNode>();
			// No "(" gives an empty list, so "x.Count" and "x.Count()" parse the same.
			if (!accept("(")) return args;
			bool isLoop = function == "Filter" || function == "Min" || function == "AddRecurse" || function == "FindRecurse";
			// Every argument of a looping function is parsed with the loop open, including the
			// value and next-nodes arguments of AddRecurse and FindRecurse.
			if (isLoop) scope.Loops.Add(syntaxOnly ? DataType.Object : loopType);
			// The finally pops the loop type even when parsing throws, so the caller's scope is
			// left as it was.
			try
			{
				if (!isOp(")"))
					do args.Add(parseExpression()); while (accept(","));
				expect(")");
			}
			finally { if (isLoop) scope.Loops.RemoveAt(scope.Loops.Count - 1); }
			return args;
		}
		#endregion

		#region members
		ExpressionNode parseMember(ExpressionNode target, Token nameToken, int start)
		{
			string name = nameToken.Text;
			DataType type = target.Type;
			Kind kind = type.Kind;
			// For a node list the loop variable is a node of the list's kind; for a node or
			// another type it is the target's own type.
			List<ExpressionNode> args = parseArguments(type.IsNodeList ? DataType.GetNodeDataType(kind, owner) : type, name);
			MemberNode node = new MemberNode { Target = target, Name = name, Args = args };
			// An untyped target, or a node without a known kind, is resolved by name when
			// evaluated, and the result is typed Object.
			if (syntaxOnly || type == DataType.Object || type.IsNode && kind == null)
			{
				node.Call = (m, t, c) => c.Parser.CallMember(m, t, c);
				return done(node, start, DataType.Object);
			}
			if (type.IsType)
			{
				if (name == "GetAllNodes")
				{
					node.Call = (m, t, c) => new List<Node>(((Kind)t).GetAllNodes(c.Transaction));
					return done(node, start, DataType.GetNodeListDataType(kind, owner));
				}
				// Any other name on a kind is taken as a key: "K.Name" finds the node of kind K
				// with that key. Arguments given to such a call are parsed but not used.
				node.Call = findByKey;
				return done(node, start, DataType.GetNodeDataType(kind, owner));
			}
			if (type == DataType.String)
				return stringFunction(node, nameToken, start);
			if (type.IsNode && (name == "AddRecurse" || name == "FindRecurse"))
			{
				if (args.Count != 3) throw semanticError(nameToken.Position, name + " needs a condition, a value and the next nodes");
				checkType(args[0], DataType.Bool);
				checkType(args[2], DataType.NodeList);
				// The cast gives the conditional operator a delegate type, since two method groups
				// alone have no common type.
				node.Call = name == "AddRecurse" ? (Func<MemberNode, object, EvaluationContext, object>)addRecurse : findRecurse;
				// AddRecurse returns a list of the value argument's kind; FindRecurse returns one
				// value of the value argument's own type.
				return done(node, start, name == "AddRecurse" ? DataType.GetNodeListDataType(args[1].Type.Kind, owner) : args[1].Type);
			}
			if (type.IsNodeList && Array.IndexOf(listFunctions, name) >= 0)
				return listFunction(node, nameToken, start);
			if (type.IsNode || type.IsNodeList)
			{
				MemberInfo member = owner.FindMember(kind, name);
				// The argument count is checked against the member found under the name as
				// written.
				if (member != null && member.ArgTypes.Length != args.Count)
					throw semanticError(nameToken.Position, "'" + name + "' takes " + member.ArgTypes.Length + " argument(s)");
				if (type.IsNode && member != null)
				{
					node.Call = (m, t, c) => c.Parser.CallMember(m, t, c);
					return done(node, start, member.Type);
				}
				if (type.IsNodeList)
				{
					// A list without a member of that name tries its singular forms, then a kind
					// whose plural is the name, which keeps only the list's nodes of that kind.
					if (member == null)
					{
						foreach (string singular in singulars(name))
							if ((member = owner.FindMember(kind, singular)) != null) { node.Name = singular; break; }
						Kind filtering = owner.FindKindByName(name);
						if (member == null && filtering != null && filtering.PluralNotNull == name)
						{
							node.Call = (m, t, c) => ((List<Node>)t).FindAll(n => n.Kind.Is(filtering));
							return done(node, start, DataType.GetNodeListDataType(filtering, owner));
						}
					}
					// Only members giving nodes or node lists can be mapped over a list; a scalar
					// member on a list falls through to the final error.
					if (member != null && (member.Type.IsNode || member.Type.IsNodeList))
					{
						node.Call = mapMember;
						return done(node, start, DataType.GetNodeListDataType(member.Type.Kind, owner));
					}
				}
			}
			throw semanticError(nameToken.Position, "'" + name + "' is not a member of " + type);
		}

		/// <summary>
		/// Every suffix rule that fits yields a candidate, in this order: "Vertices" gives
		/// "Vertex", "Vertic" and "Vertice"; "Boxes" gives "Box" and "Boxe". The caller keeps the
		/// first candidate that is a member.
		/// </summary>
		static IEnumerable<string> singulars(string plural)
		{
			if (plural.EndsWith("ices")) yield return plural.Substring(0, plural.Length - 4) + "ex";
			if (plural.EndsWith("ies")) yield return plural.Substring(0, plural.Length - 3) + "y";
			if (plural.EndsWith("es")) yield return plural.Substring(0, plural.Length - 2);
			if (plural.EndsWith("s")) yield return plural.Substring(0, plural.Length - 1);
		}

		ExpressionNode listFunction(MemberNode node, Token nameToken, int start)
		{
			DataType type = node.Target.Type;
			// Count and First take no argument; Contains, Filter, Min and Union take exactly one.
			int count = node.Name == "Count" || node.Name == "First" ? 0 : 1;
			if (node.Args.Count != count) throw semanticError(nameToken.Position, "'" + node.Name + "' takes " + count + " argument(s)");
			switch (node.Name)
			{
				case "Count":
					node.Call = (m, t, c) => ((List<Node>)t).Count;
					return done(node, start, DataType.Int);
				case "First":
					// An empty list gives null rather than failing.
					node.Call = (m, t, c) => ((List<Node>)t).Count > 0 ? ((List<Node>)t)[0] : null;
					return done(node, start, DataType.GetNodeDataType(type.Kind, owner));
				case "Contains":
					checkType(node.Args[0], DataType.Node);
					// The argument is evaluated once per call, and nodes are compared with
					// BinaryNode.AreEqual, not by reference.
					node.Call = (m, t, c) => { object n = m.Args[0].Run(c); return ((List<Node>)t).Exists(x => BinaryNode.AreEqual(x, n)); };
					return done(node, start, DataType.Bool);
				case "Min":
					node.Call = min;
					return done(node, start, type);
				case "Union":
					checkType(node.Args[0], DataType.NodeList);
					node.Call = (m, t, c) => union((List<Node>)t, m.Args[0].Run(c) as List<Node>);
					return done(node, start, type);
				// Filter is the only name left from listFunctions, so it is the default.
				default:
					checkType(node.Args[0], DataType.Bool);
					node.Call = filter;
					return done(node, start, type);
			}
		}

		/// <summary>
		/// The functions of strings: "Name.StartsWith(\"'\")", "Version.Decamelize()",
		/// "Header.SubString(1)", "Code.Camelize().UpperCaseFirstLetter()", "Code.Plural",
		/// "Path.SplitAndGet(0, \".\")", "Code.Distance(otherCode)", "Description.Length".
		/// </summary>
		ExpressionNode stringFunction(MemberNode node, Token nameToken, int start)
		{
			switch (node.Name)
			{
				case "Length": return stringFunction(node, nameToken, start, DataType.Int, 0, (s, a) => s.Length);
				case "StartsWith": return stringFunction(node, nameToken, start, DataType.Bool, 1, (s, a) => s.StartsWith((string)a[0], StringComparison.Ordinal), DataType.String);
				// "Description.SubString(0, 32)": the length is cut at the end of the text
				case "SubString": return stringFunction(node, nameToken, start, DataType.String, 1, (s, a) =>
					{
						int from = Convert.ToInt32(a[0]);
						// The length is clamped to what remains: "Description".SubString(4, 32)
						// gives Substring(4, 7), "ription".
						return a.Length == 1 ? s.Substring(from) : s.Substring(from, Math.Min(Convert.ToInt32(a[1]), s.Length - from));
					}, DataType.Int, DataType.Int);
				// "Code.Decamelize(true)" gives "My code", "Version.Decamelize()" "My Code", as StringTools.Decamelize
				case "Decamelize": return stringFunction(node, nameToken, start, DataType.String, 0, (s, a) => StringTools.Decamelize(s, a.Length > 0 && Convert.ToBoolean(a[0])), DataType.Bool);
				case "Camelize": return stringFunction(node, nameToken, start, DataType.String, 0, (s, a) => camelize(s));
				case "UpperCaseFirstLetter": return stringFunction(node, nameToken, start, DataType.String, 0, (s, a) => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1));
				case "Plural": return stringFunction(node, nameToken, start, DataType.String, 0, (s, a) => StringTools.DefaultPlural(s));
				// "Path.SplitAndGet(0, \".\")": the part of the given number, null past the last one
				case "SplitAndGet": return stringFunction(node, nameToken, start, DataType.String, 2, (s, a) =>
					{
						// The separator is a whole string, and empty parts are kept:
						// "a.b.c".SplitAndGet(1, ".") gives "b" and SplitAndGet(5, ".") gives
						// null.
						string[] parts = s.Split(new[] { (string)a[1] }, StringSplitOptions.None);
						int number = Convert.ToInt32(a[0]);
						return number < parts.Length ? parts[number] : null;
					}, DataType.Int, DataType.String);
				case "Distance": return stringFunction(node, nameToken, start, DataType.Int, 1, (s, a) => distance(s, (string)a[0]), DataType.String);
			}
			throw semanticError(nameToken.Position, "'" + node.Name + "' is not a member of " + DataType.String);
		}

		/// <summary>
		/// A function of a string taking at least min of the given arguments; null in the string
		/// or an argument gives null.
		/// </summary>
		ExpressionNode stringFunction(MemberNode node, Token nameToken, int start, DataType type, int min, Func<string, object[], object> call, params DataType[] argTypes)
		{
			// The count must lie between min and the number of argument types; SubString (min 1,
			// two types) reports "takes 1 to 2 argument(s)".
			if (node.Args.Count < min || node.Args.Count > argTypes.Length)
				throw semanticError(nameToken.Position, "'" + node.Name + "' takes " + (min < argTypes.Length ? min + " to " : "") + argTypes.Length + " argument(s)");
			// Only the arguments actually given are type-checked, each against the type at its
			// position.
			for (int i = 0; i < node.Args.Count; i++) checkType(node.Args[i], argTypes[i]);
			node.Call = (m, t, c) =>
			{
				object[] args = m.EvaluateArgs(c);
				// A null target string or any null argument gives null without calling the
				// function.
				return Array.IndexOf(args, null) >= 0 ? null : call((string)t, args);
			};
			return done(node, start, type);
		}
		#endregion

		#region evaluation of string functions
		/// <summary>
		/// "my code name" gives "myCodeName": the words joined, each after the first starting
		/// with a capital.
		/// </summary>
		static string camelize(string text)
		{
			// Runs of spaces disappear and the first word keeps its case: "  get  value " gives
			// "getValue"; an empty text gives "".
			string[] words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 1; i < words.Length; i++) words[i] = char.ToUpperInvariant(words[i][0]) + words[i].Substring(1);
			return string.Join("", words);
		}

		/// <summary>
		/// The number of characters to insert, delete or replace to make one text of the other.
		/// </summary>
		static int distance(string a, string b)
		{
			// Only two rows of the edit-distance table are kept. previous[j] is the distance from
			// the first i-1 characters of a to the first j characters of b.
			int[] previous = new int[b.Length + 1], current = new int[b.Length + 1];
			for (int j = 0; j <= b.Length; j++) previous[j] = j;
			for (int i = 1; i <= a.Length; i++)
			{
				current[0] = i;
				for (int j = 1; j <= b.Length; j++)
					current[j] = Math.Min(Math.Min(current[j - 1], previous[j]) + 1, previous[j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
				// After the swap, previous holds the row just computed, which is why the result is
				// read from previous; an empty a returns b.Length.
				int[] swap = previous; previous = current; current = swap;
			}
			return previous[b.Length];
		}
		#endregion

		#region evaluation of list functions
		/// <summary>
		/// "Kind.AppliArchitect": the node of the kind with that key, among the root's own nodes,
		/// as the global accessors find it: the key of a heap kind above it (Config above Kind) is
		/// the root's key string, e.g. ("Root()", "AppliArchitect").
		/// </summary>
		static object findByKey(MemberNode m, object target, EvaluationContext c)
		{
			List<object> keys = new List<object>();
			List<Data.Kind> keyKinds = ((Kind)target).Kind_.GetAbsoluteParentKindKeyList(c.Transaction);
			// The last entry of the parent key list is skipped, and parent kinds that are not heap
			// kinds add no key part.
			for (int i = 0; i < keyKinds.Count - 1; i++)
				if (keyKinds[i] is Data.HeapKind) keys.Add(c.Parser.WritableNodeSet.Root.Node_.GetPKString(c.Transaction));
			// The member name is the last key part, so the text after "K." is the key.
			keys.Add(m.Name);
			return ((Kind)target).FindNodeByPK(keys.ToArray());
		}

		static List<Node> union(List<Node> left, List<Node> right)
		{
			// Always a new list: left keeps its order and is never changed, and items of right not
			// already present by AreEqual are appended; a null right gives a copy of left.
			List<Node> result = new List<Node>(left);
			if (right != null)
				foreach (Node node in right)
					if (!result.Exists(x => BinaryNode.AreEqual(x, node))) result.Add(node);
			return result;
		}

		static object filter(MemberNode m, object target, EvaluationContext c)
		{
			List<Node> kept = new List<Node>();
			foreach (Node node in (List<Node>)target)
			{
				// The node becomes the "current" of the condition, as the loop type pushed in
				// parseArguments announced during parsing; the finally pops it even when the
				// condition throws.
				c.Loops.Add(node);
				// Only a true result keeps the node; false and null both drop it.
				try { if (ExpressionNode.AsBool(m.Args[0].Run(c)) == true) kept.Add(node); }
				finally { c.Loops.RemoveAt(c.Loops.Count - 1); }
			}
			return kept;
		}

		/// <summary>
		/// The nodes of the list whose value is the smallest, in their order; nodes without a
		/// value are left out.
		/// </summary>
		static object min(MemberNode m, object target, EvaluationContext c)
		{
			List<Node> kept = new List<Node>();
			IComparable smallest = null;
			foreach (Node node in (List<Node>)target)
			{
				c.Loops.Add(node);
				try
				{
					IComparable value = m.Args[0].Run(c) as IComparable;
					if (value == null) continue;
					// Strings compare ordinally; other values use their own CompareTo. The first
					// value seen always becomes the smallest.
					int order = smallest == null ? -1 : value is string ? string.CompareOrdinal((string)value, (string)smallest) : value.CompareTo(smallest);
					// Trace of values [3, 1, null, 1, 2]: 3 starts the list, 1 clears it, null is
					// skipped, the second 1 ties and is added, and 2 is ignored, leaving the two
					// nodes valued 1. A continue still runs the finally.
					if (order < 0) { smallest = value; kept.Clear(); }
					if (order <= 0) kept.Add(node);
				}
				finally { c.Loops.RemoveAt(c.Loops.Count - 1); }
			}
			return kept;
		}

		/// <summary>
		/// The member taken on each node of the list, the nodes found gathered once each.
		/// </summary>
		static object mapMember(MemberNode m, object target, EvaluationContext c)
		{
			List<Node> result = new List<Node>();
			foreach (Node node in (List<Node>)target)
			{
				// The name in m may be a singular substituted at parse time, so each node is asked
				// for that member.
				object value = c.Parser.CallMember(m, node, c);
				// A single node or a node sequence is merged without duplicates; any other value
				// is ignored.
				if (value is Node) result = union(result, new List<Node> { (Node)value });
				else if (value is IEnumerable<Node>) result = union(result, new List<Node>((IEnumerable<Node>)value));
			}
			return result;
		}

		/// <summary>
		/// Walks from the node through the "next nodes" argument, each node once; AddRecurse
		/// gathers the value of every node meeting the condition, FindRecurse gives the value of
		/// the first one.
		/// </summary>
		static object addRecurse(MemberNode m, object target, EvaluationContext c) { return recurse(m, (Node)target, c, false); }
		static object findRecurse(MemberNode m, object target, EvaluationContext c) { return recurse(m, (Node)target, c, true); }

		/// <summary>
		/// Breadth-first from the start node, which is itself the first node tested. For each node,
		/// the condition, the value and the next nodes are evaluated with it as "current".
		/// </summary>
		static object recurse(MemberNode m, Node start, EvaluationContext c, bool findFirst)
		{
			List<Node> result = new List<Node>();
			List<Node> visited = new List<Node>();
			Queue<Node> queue = new Queue<Node>();
			queue.Enqueue(start);
			while (queue.Count > 0)
			{
				Node node = queue.Dequeue();
				// Nodes already seen by AreEqual are skipped, so cycles in the next-nodes graph
				// end the walk rather than repeating it.
				if (visited.Exists(x => BinaryNode.AreEqual(x, node))) continue;
				visited.Add(node);
				c.Loops.Add(node);
				try
				{
					if (ExpressionNode.AsBool(m.Args[0].Run(c)) == true)
					{
						object value = m.Args[1].Run(c);
						// FindRecurse returns the value of the first node, in breadth-first order,
						// whose condition is true; the finally still pops the loop.
						if (findFirst) return value;
						if (value is Node) result = union(result, new List<Node> { (Node)value });
						else if (value is IEnumerable<Node>) result = union(result, new List<Node>((IEnumerable<Node>)value));
					}
					// A result that is not a node list adds no next nodes, so that branch of the
					// walk stops there.
					List<Node> next = m.Args[2].Run(c) as List<Node>;
					if (next != null) foreach (Node n in next) queue.Enqueue(n);
				}
				finally { c.Loops.RemoveAt(c.Loops.Count - 1); }
			}
			// FindRecurse gives null when no node meets the condition; AddRecurse gives the merged
			// nodes, or an empty list.
			return findFirst ? null : result;
		}
		#endregion

		#region types
		/// <summary>
		/// Skipped in syntaxOnly mode; the error quotes the offending node's own source text and
		/// points at its position.
		/// </summary>
		void checkType(ExpressionNode node, DataType expected)
		{
			if (!syntaxOnly && !node.Type.CanBeCastAs(expected))
				throw semanticError(node.Position, "'" + node.Text + "' is " + node.Type + " where " + expected + " is expected");
		}

		DataType commonType(ExpressionNode a, ExpressionNode b, int position)
		{
			if (syntaxOnly) return DataType.Object;
			// Null on either side takes the other side's type, so "c ? null : source" is typed as
			// source. When each side can be cast as the other, the left type wins.
			if (a.Type == DataType.Null) return b.Type;
			if (b.Type == DataType.Null || b.Type.CanBeCastAs(a.Type)) return a.Type;
			if (a.Type.CanBeCastAs(b.Type)) return b.Type;
			// Two different node or node-list types sharing a Name widen to the generic Node or
			// NodeList type.
			if ((a.Type.IsNode || a.Type.IsNodeList) && a.Type.Name == b.Type.Name) return a.Type.IsNode ? DataType.Node : DataType.NodeList;
			throw semanticError(position, "the two values are " + a.Type + " and " + b.Type);
		}

		DataType binaryType(string op, ExpressionNode left, ExpressionNode right, int position)
		{
			// Equality takes any two types; ordering rejects nodes, node lists and booleans on
			// either side.
			if (syntaxOnly) return DataType.Object;
			DataType l = left.Type, r = right.Type;
			switch (op)
			{
				case "||":
				case "&&":
					checkType(left, DataType.Bool);
					checkType(right, DataType.Bool);
					return DataType.Bool;
				case "==":
				case "!=":
					return DataType.Bool;
				case "<": case ">": case "<=": case ">=":
					if (l.IsNode || l.IsNodeList || r.IsNode || r.IsNodeList || l == DataType.Bool || r == DataType.Bool)
						throw semanticError(position, "'" + op + "' can't compare " + l + " and " + r);
					return DataType.Bool;
			}
			// "+" with a string on either side is concatenation: "a" + 1 is String.
			if (op == "+" && (l == DataType.String || r == DataType.String)) return DataType.String;
			// Untyped operands make the arithmetic result untyped instead of an error.
			if (l == DataType.Object || r == DataType.Object) return DataType.Object;
			if (!l.IsNumber || !r.IsNumber)
				throw semanticError(position, "'" + op + "' needs numbers, not " + l + " and " + r);
			// Decimal wins over double, and double over int: 1 + 2.5m is Decimal, 1 + 2.5 is
			// Double and 2 * 3 is Int; "%" follows the same rule.
			return l == DataType.Decimal || r == DataType.Decimal ? DataType.Decimal : l == DataType.Double || r == DataType.Double ? DataType.Double : DataType.Int;
		}
		#endregion
	}
}
