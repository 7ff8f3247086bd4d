using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// Lets the caller hide a suggestion: set Visible and Handled.
	/// </summary>
	public class FilterSignatureEventArgs : EventArgs
	{
		public readonly Signature Signature;
		public bool Visible = true;
		public bool Handled;

		public FilterSignatureEventArgs(Signature signature) { Signature = signature; }
	}

	/// <summary>
	/// The function whose arguments are being typed: its name, the number (0-based) of the
	/// argument at the end of the input and its signatures.
	/// </summary>
	public class FunctionAnalysis
	{
		public string FunctionName;
		public int ArgumentNumber;
		public List<Signature> TooltipSignatures;
	}

	/// <summary>
	/// What may be typed at the end of an input: the suggestions starting with the last word,
	/// grouped by name.
	/// </summary>
	public class IntellisenseAnalysis
	{
		public string Expression;
		public string LastWord;
		public bool IsCurrentInputStatic;
		public SortedList<string, List<Signature>> IntellisenseSignatures = new SortedList<string, List<Signature>>();
		public FunctionAnalysis LastFunctionAnalysis;
	}

	/// <summary>
	/// Works out the suggestions of the expression editor from the text typed so far and the
	/// kinds of the field's context.
	/// </summary>
	public class IntellisenseAnalyser
	{
		readonly ExpressionParser parser;
		public event EventHandler<FilterSignatureEventArgs> CustomFilterSignature;

		/// <summary>
		/// parser is the ExpressionParser, as the writable node set holds it (typed object).
		/// </summary>
		public IntellisenseAnalyser(object parser)
		{
			this.parser = (ExpressionParser)parser;
		}

		/// <summary>
		/// The name being typed at the end of the input ("" after a space, dot or operator).
		/// </summary>
		public string CalcLastWord(string input)
		{
			int start = input.Length;
			while (start > 0 && (char.IsLetterOrDigit(input[start - 1]) || input[start - 1] == '_')) start--;
			return input.Substring(start);
		}

		public IntellisenseAnalysis Analyse(string input, ExpressionContextDefinition contextDefinition)
		{
			IntellisenseAnalysis analysis = new IntellisenseAnalysis { Expression = input, LastWord = CalcLastWord(input) };
			string before = input.Substring(0, input.Length - analysis.LastWord.Length).TrimEnd();
			analysis.IsCurrentInputStatic = !before.EndsWith(".");
			foreach (Signature signature in GetContextSignatures(input, contextDefinition))
			{
				if (!signature.Name.StartsWith(analysis.LastWord, StringComparison.OrdinalIgnoreCase)) continue;
				if (!analysis.IntellisenseSignatures.ContainsKey(signature.Name))
					analysis.IntellisenseSignatures.Add(signature.Name, new List<Signature>());
				analysis.IntellisenseSignatures[signature.Name].Add(signature);
			}
			analysis.LastFunctionAnalysis = analyseFunction(input, contextDefinition);
			return analysis;
		}

		/// <summary>
		/// Everything that may be typed in place of the last word: the members of what stands
		/// before a dot, else the context's nodes, the root's members, the kinds and operators.
		/// </summary>
		public List<Signature> GetContextSignatures(string input, ExpressionContextDefinition contextDefinition)
		{
			List<Signature> signatures = new List<Signature>();
			string before = input.Substring(0, input.Length - CalcLastWord(input).Length).TrimEnd();
			try
			{
				if (before.EndsWith("."))
					addMembers(signatures, typeOf(receiver(before.Substring(0, before.Length - 1)), contextDefinition));
				else
					addContext(signatures, contextDefinition);
			}
			catch (ParsingException) { }
			return signatures.FindAll(isVisible);
		}

		bool isVisible(Signature signature)
		{
			if (CustomFilterSignature == null) return true;
			FilterSignatureEventArgs args = new FilterSignatureEventArgs(signature);
			CustomFilterSignature(this, args);
			return !args.Handled || args.Visible;
		}

		DataType typeOf(string receiverText, ExpressionContextDefinition context)
		{
			Scope scope = context == null ? new Scope() : ParsedExpression.NewScope(context.RoleKind, context.SourceKind, context.ReferenceKind, context.TargetKind, context.CandidateKind, context.OperationContext);
			return Parser.Parse(parser, receiverText, scope, false).Type;
		}

		/// <summary>
		/// The dotted expression ending the text ("sourceKind.Config" in "a && sourceKind.Config").
		/// </summary>
		static string receiver(string text)
		{
			int depth = 0, i = text.Length;
			while (i > 0)
			{
				char ch = text[i - 1];
				if (ch == ')') depth++;
				else if (ch == '(') { if (depth == 0) break; depth--; }
				else if (depth == 0 && !(char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '"')) break;
				i--;
			}
			return text.Substring(i);
		}

		void addMembers(List<Signature> signatures, DataType type)
		{
			if (type.IsType)
			{
				signatures.Add(new Signature("GetAllNodes", FunctionCategory.Property, DataType.GetNodeListDataType(type.Kind, parser), "All the nodes of the kind"));
				return;
			}
			if (type.Kind == null) return;
			if (type.IsNodeList)
			{
				DataType node = DataType.GetNodeDataType(type.Kind, parser);
				signatures.Add(new Signature("Count", FunctionCategory.Property, DataType.Int, "Number of nodes"));
				signatures.Add(new Signature("First", FunctionCategory.Property, node, "First node, null if none"));
				signatures.Add(new Signature("Filter", FunctionCategory.Function, type, "Nodes meeting the condition (currentXxx is the node tested)", DataType.Bool));
				signatures.Add(new Signature("Union", FunctionCategory.Function, type, "Nodes of both lists", type));
				signatures.Add(new Signature("Min", FunctionCategory.Function, type, "Nodes with the smallest value (currentXxx is the node valued)", DataType.Object));
				signatures.Add(new Signature("Contains", FunctionCategory.Function, DataType.Bool, "Whether the node is in the list", node));
			}
			else
			{
				signatures.Add(new Signature("AddRecurse", FunctionCategory.Function, DataType.NodeList, "Values of the nodes reached meeting the condition", DataType.Bool, DataType.Object, DataType.NodeList));
				signatures.Add(new Signature("FindRecurse", FunctionCategory.Function, DataType.Object, "Value of the first node reached meeting the condition", DataType.Bool, DataType.Object, DataType.NodeList));
			}
			foreach (MemberInfo member in parser.Members(type.Kind))
				if (!type.IsNodeList || member.Type.IsNode || member.Type.IsNodeList)
					signatures.Add(member.ToSignature());
		}

		void addContext(List<Signature> signatures, ExpressionContextDefinition context)
		{
			if (context != null)
			{
				addVariable(signatures, "source", context.SourceKind);
				addVariable(signatures, "role", context.RoleKind);
				addVariable(signatures, "target", context.TargetKind);
				addVariable(signatures, "candidate", context.CandidateKind);
				if (context.ReferenceKind != null)
					signatures.Add(new Signature("referenceNode", FunctionCategory.Identifier, DataType.GetNodeDataType(context.ReferenceKind, parser), "The reference node"));
			}
			signatures.Add(new Signature("root", FunctionCategory.Identifier, DataType.GetNodeDataType(parser.WritableNodeSet.RootKind, parser), "The root node"));
			foreach (MemberInfo member in parser.Members(parser.WritableNodeSet.RootKind))
				signatures.Add(member.ToSignature());
			foreach (string word in new[] { "is", "null", "true", "false" })
				signatures.Add(new Signature(word, FunctionCategory.Operator, word == "null" ? DataType.Null : DataType.Bool, ""));
			using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(parser.WritableNodeSet.NodeSet))
				foreach (Kind kind in parser.WritableNodeSet.Kinds(transaction))
					signatures.Add(new Signature(kind.Code, FunctionCategory.Cast, DataType.GetKindType(kind), "The kind " + kind.Code));
		}

		void addVariable(List<Signature> signatures, string prefix, Kind kind)
		{
			if (kind != null)
				signatures.Add(new Signature(prefix + kind.Code, FunctionCategory.Identifier, DataType.GetNodeDataType(kind, parser), "The " + prefix + " node"));
		}

		/// <summary>
		/// The innermost function call left open at the end of the input, if any.
		/// </summary>
		FunctionAnalysis analyseFunction(string input, ExpressionContextDefinition context)
		{
			Stack<int> open = new Stack<int>();
			bool inString = false;
			for (int i = 0; i < input.Length; i++)
			{
				char ch = input[i];
				if (ch == '"' && (i == 0 || input[i - 1] != '\\')) inString = !inString;
				else if (!inString && ch == '(') open.Push(i);
				else if (!inString && ch == ')' && open.Count > 0) open.Pop();
			}
			if (open.Count == 0) return null;
			int parenthesis = open.Peek();
			string head = input.Substring(0, parenthesis);
			string name = CalcLastWord(head);
			if (name.Length == 0) return null;
			int argument = 0, depth = 0;
			inString = false;
			for (int i = parenthesis + 1; i < input.Length; i++)
			{
				char ch = input[i];
				if (ch == '"') inString = !inString;
				else if (inString) continue;
				else if (ch == '(') depth++;
				else if (ch == ')') depth--;
				else if (ch == ',' && depth == 0) argument++;
			}
			return new FunctionAnalysis
			{
				FunctionName = name,
				ArgumentNumber = argument,
				TooltipSignatures = GetContextSignatures(head, context).FindAll(s => s.Name == name)
			};
		}
	}
}
