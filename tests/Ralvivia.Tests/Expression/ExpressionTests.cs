/*
 * Tests the expression language by parsing formulas against kinds of a small node set and
 * evaluating them on its nodes. The constructor builds and commits the node set, then wraps it in
 * a writable set whose parser every test shares. Parse errors surface as soon as an expression is
 * constructed, before any evaluation. The rule set tests instead go through onRuleSetStructure,
 * which builds a separate node set and hands its own parser and one read transaction to the
 * checks.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using Attribute = Norrizo.Ralvivia.Data.Attribute;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Ralvivia.Tests
{
	/// <summary>
	/// The expression language on a node set built in code: a root with items A (price 5) and
	/// B (price 2), each item keyed by its Code.
	/// </summary>
	public class ExpressionTests : System.IDisposable
	{
		readonly W.WritableNodeSet writable;
		readonly ExpressionParser parser;
		readonly W.Kind item;

		public ExpressionTests()
		{
			// Built with ConstraintsMode.None and committed without a CheckConstraints call,
			// unlike the rule set structure built further down.
			NodeSet nodeSet = new NodeSet("test", ConstraintsMode.None);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				TreeKind itemKind = new TreeKind(nodeSet, t, "Item", KindType.Base);
				itemKind.SetParentKind(nodeSet.RootKind, t);
				itemKind.SetPlural("Items", t);
				StringKey key = new StringKey(itemKind, t);
				key.SetCode("Code", t);
				key.SetMaxLength(32, t);
				IntField price = new IntField(itemKind, t, "Price");
				new TreeNode(itemKind, nodeSet.Root, "A", t).SetValue(price, 5, t);
				new TreeNode(itemKind, nodeSet.Root, "B", t).SetValue(price, 2, t);
				t.Commit();
			}
			// The parser is built on the writable set and then set on it, so each refers to the
			// other before any expression is parsed.
			writable = new W.WritableNodeSet(new LocalWriter(nodeSet));
			parser = new ExpressionParser(writable);
			writable.ExpressionParser = parser;
			item = writable.FindKind("Item");
		}

		public void Dispose() { writable.Dispose(); }

		W.Node node(string code) { return item.FindNodeByPK(code); }

		/// <summary>
		/// Opens a read transaction for a single evaluation and disposes it once the result is
		/// returned, so no transaction stays open between asserts.
		/// </summary>
		T evaluate<T>(System.Func<ReadableUsableTransaction, T> evaluation)
		{
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
				return evaluation(t);
		}

		[Fact]
		public void ValidExpressionParsedAgainstKindGivesTypedExpression()
		{
			// For A, 5 > 3 and Code equals "A", so the result is true; for B, 2 > 3 already fails.
			BoolSourceExpression expression = new BoolSourceExpression(parser, "sourceItem.Price > 3 && sourceItem.Code == \"A\"", item);
			Assert.Equal(DataType.Bool, expression.ReturnedType);
			Assert.True(evaluate(t => expression.Evaluate(node("A"), t)));
			Assert.False(evaluate(t => expression.Evaluate(node("B"), t)));
		}

		[Fact]
		public void InvalidExpressionsTellWhereAndWhy()
		{
			// The second line is "  * 2", with its star after two spaces at column 3, so lines and
			// columns both count from 1.
			SyntacticParsingException syntax = Assert.Throws<SyntacticParsingException>(() => new IntSourceExpression(parser, "sourceItem.Price +\n  * 2", item));
			Assert.Equal(2, syntax.Line);
			Assert.Equal(3, syntax.Column);
			// "sourceItem." takes 11 characters, so the unknown Weight starts at column 12.
			SemanticParsingException unknown = Assert.Throws<SemanticParsingException>(() => new IntSourceExpression(parser, "sourceItem.Weight", item));
			Assert.Contains("Weight", unknown.Message);
			Assert.Equal(12, unknown.Column);
			// Code is a string, so it cannot be the result of an int expression.
			Assert.Throws<SemanticParsingException>(() => new IntSourceExpression(parser, "sourceItem.Code", item));
			// The first kind given is the root's, and the formula's targetItem does not match it,
			// so the syntax passes but the meaning fails.
			Assert.Throws<SemanticParsingException>(() => new StringRoleSourceExpression(parser, "targetItem.Code", writable.RootKind, item));
			// The text is one closing parenthesis short, and CheckSyntax needs no kind to report
			// it.
			Assert.Throws<SyntacticParsingException>(() => parser.CheckSyntax("(a.b(\"x\")"));
		}

		[Fact]
		public void ArithmeticComparisonsAndConditions()
		{
			// A gives 5 * 2 + 1 = 11.
			Assert.Equal(11, evaluate(t => new IntSourceExpression(parser, "sourceItem.Price * 2 + 1", item).Evaluate(node("A"), t)));
			Assert.Equal(2.5, evaluate(t => new DoubleSourceExpression(parser, "sourceItem.Price / 2.0", item).Evaluate(node("A"), t)));
			// B's price 2 is below 3, so the condition picks " is cheap".
			Assert.Equal("B is cheap", evaluate(t => new StringSourceExpression(parser, "sourceItem.Code + (sourceItem.Price >= 3 ? \" is dear\" : \" is cheap\")", item).Evaluate(node("B"), t)));
			// A is not a Root and 5 != 2, so the && is true and the || false leaves it true.
			Assert.True(evaluate(t => new BoolSourceExpression(parser, "!(sourceItem is Root) && sourceItem.Price != 2 || false", item).Evaluate(node("A"), t)));
			Assert.Equal(5, evaluate(t => new IntStaticExpression(parser, "2 + 3").Evaluate(t)));
		}

		[Fact]
		public void NavigationToParentChildrenAndNodesOfAKind()
		{
			Assert.Equal(writable.Root.Guid, evaluate(t => new NodeSourceExpression(parser, "sourceItem.Parent", item, writable.RootKind).Evaluate(node("B"), t)).Guid);
			// currentItem is bound to each of the parent's Items in turn; of A at 5 and B at 2,
			// only A passes.
			List<W.Node> dear = evaluate(t => new NodeListSourceExpression(parser, "sourceItem.Parent.Items.Filter(currentItem.Price > 3)", item, item).Evaluate(node("B"), t).ToList());
			Assert.Equal(new[] { "A" }, dear.ConvertAll(n => (string)((W.TreeNode)n).Key).ToArray());
			Assert.Equal(2, evaluate(t => new IntStaticExpression(parser, "Item.GetAllNodes.Count").Evaluate(t)));
			Assert.Equal(node("B").Guid, evaluate(t => new NodeStaticExpression(parser, "root.Item(\"B\")", item).Evaluate(t)).Guid);
			// No price exceeds 9, and First of the empty list gives null rather than throwing.
			Assert.Null(evaluate(t => new NodeStaticExpression(parser, "root.Items.Filter(currentItem.Price > 9).First", item).Evaluate(t)));
		}

		[Fact]
		public void GetterExpressionsAreNamedMembersOfTheirKind()
		{
			// IsDear is loaded first because DearItems, on the root kind, calls it as
			// currentItem.IsDear.
			parser.LoadAndParseGetterExpression(new GetterExpression(DataType.Bool, "IsDear", item, null, "sourceItem.Price > 3", "", parser), false);
			parser.LoadAndParseGetterExpression(new GetterExpression(DataType.GetNodeListDataType(item, parser), "DearItems", writable.RootKind, null, "root.Items.Filter(currentItem.IsDear)", "", parser), false);
			Assert.Equal(1, evaluate(t => new IntStaticExpression(parser, "DearItems.Count").Evaluate(t)));
			Assert.Equal(true, evaluate(t => parser.EvaluateGetterExpression(item, "IsDear", null, node("A"), true, t)));
			// The getter declares Int while its formula returns the string Code, so loading it is
			// refused.
			Assert.Throws<SemanticParsingException>(() => parser.LoadAndParseGetterExpression(new GetterExpression(DataType.Int, "Bad", item, null, "sourceItem.Code", "", parser), false));
		}

		[Fact]
		public void StaticValuesOfScalarTypes()
		{
			Assert.Equal(decimal.MaxValue, evaluate(t => new DecimalStaticExpression(parser, "decimal.Max").Evaluate(t)));
			Assert.Equal(DateTime.MinValue, evaluate(t => new DateTimeStaticExpression(parser, "DateTime.Min").Evaluate(t)));
			// Now is read at evaluation, so it falls within the minute before the assert's own
			// DateTime.Now.
			Assert.InRange(evaluate(t => new DateTimeStaticExpression(parser, "DateTime.Now").Evaluate(t)).Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
			Assert.Throws<SemanticParsingException>(() => new DoubleStaticExpression(parser, "double.Nothing"));
		}

		// Runs the checks on the rule set's own structure, built in code.
		static void onRuleSetStructure(System.Action<NodeSet, W.WritableNodeSet, ExpressionParser, ReadableUsableTransaction> check)
		{
			// Uses full constraints; the structure is created and committed before any parser is
			// built on it.
			NodeSet nodeSet = new NodeSet("Test", ConstraintsMode.Full);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new Norrizo.Ralvivia.RuleSetInitializer.RuleSetStructure(nodeSet, t);
				t.Commit();
			}
			using (W.WritableNodeSet rules = new W.WritableNodeSet(new LocalWriter(nodeSet)))
			{
				ExpressionParser p = new ExpressionParser(rules);
				rules.ExpressionParser = p;
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
					check(nodeSet, rules, p, t);
			}
		}

		/// <summary>
		/// The rule set's own structure: its default values, and the names its getters use for
		/// the modes of a child kind, a heap's contributor, the nodes pointing through a state
		/// (reverse version) and the link nodes seen from a key node.
		/// </summary>
		[Fact]
		public void RuleSetStructureFormulasParseAndEvaluate()
		{
			onRuleSetStructure((nodeSet, rules, p, t) =>
				{
					// Every default value is a formula, so evaluating each one as an object
					// expression fails the test on the first that does not parse or evaluate.
					foreach (Kind kind in nodeSet.GetKinds(t))
						foreach (Attribute attribute in kind.GetOwnAttributes(t))
							if (attribute.GetDefaultValue(t) != null) new ObjectStaticExpression(p, attribute.GetDefaultValue(t)).Evaluate(t);
					// StartVertex is reached from the Role kind here and again below through its
					// DsetaClass's kind, and both paths must give the same node.
					W.Node startVertex = new NodeStaticExpression(p, "root.Config.Kind(\"Role\").WayVertex(\"StartVertex\")", rules.FindKind("WayVertex")).Evaluate(t);
					Assert.Equal("StartVertex", ((W.TreeNode)startVertex).Key);
					Assert.Equal(startVertex.Guid, new NodeStaticExpression(p, "root.Config.Kind(\"Role\").DsetaClass.Kind.WayVertex(\"StartVertex\")", rules.FindKind("WayVertex")).Evaluate(t).Guid);
					Assert.NotEmpty(new NodeListSourceExpression(p, "sourceWayVertex.NextEdges.NextVertices", rules.FindKind("WayVertex"), rules.FindKind("Vertex")).Evaluate(startVertex, t));
					Assert.NotEmpty(new NodeListStaticExpression(p, "root.Config.Kind(\"Root\").ChildOnlyKinds", rules.FindKind("OnlyKind")).Evaluate(t));
				});
		}

		/// <summary>
		/// The functions the rule set's default formulas call: of strings, of lists (Min), the
		/// default texts of a kind, a state named after a mode of its kind, a link node reached
		/// by its reverse code; and comments.
		/// </summary>
		[Fact]
		public void RuleSetDefaultFormulasCallTheirFunctions()
		{
			onRuleSetStructure((nodeSet, rules, p, t) =>
				{
					W.Kind kind = rules.FindKind("Kind");
					W.Node textStyle = new NodeStaticExpression(p, "root.Config.Kind(\"TextStyle\")", kind).Evaluate(t);
					// Evaluates a string formula with the TextStyle kind node as sourceKind.
					System.Func<string, string> text = formula => new StringSourceExpression(p, formula, kind).Evaluate(textStyle, t);
					// Code is TextStyle, so Decamelize(true) gives "Text style" and Decamelize()
					// gives "Text Style". SubString(1, 99) reads past the end of "'Text" and still
					// gives "Text". SplitAndGet counts parts from 0, so 1 gives "b" and 2 gives
					// "c", and the block comment is skipped.
					Assert.Equal("Text style|Text Style|TextStyle|TextStyles|Text|b|c", text("sourceKind.Code.Decamelize(true) + \"|\" + sourceKind.Code.Decamelize() + \"|\" + \"text style\".Camelize().UpperCaseFirstLetter()"
						+ " + \"|\" + sourceKind.Code.Plural + \"|\" + (\"'Text\".StartsWith(\"'\") ? \"'Text\".SubString(1, 99).SubString(0, 4) : \"\") + \"|\" + \"a.b.c\".SplitAndGet(1, \".\")"
						+ " + /* the last part */ \"|\" + \"a.b.c\".SplitAndGet(2, \".\")"));
					Assert.Equal("Text style|Text style|TextStyles|Text styles", text("sourceKind.DefaultName + \"|\" + sourceKind.DefaultHeader + \"|\" + sourceKind.DefaultGroupingNodeCode + \"|\" + sourceKind.DefaultGroupingNodeLabel"));
					// "TextStyle" has 9 characters and lies 1 from "TextStyles", giving 10.
					Assert.Equal(10, new IntSourceExpression(p, "sourceKind.Code.Length + sourceKind.Code.Distance(\"TextStyles\")", kind).Evaluate(textStyle, t));
					// Min keeps the kinds nearest to "TxtStyle"; TextStyle, one letter off, is the
					// first of them.
					Assert.Equal(textStyle.Guid, new NodeStaticExpression(p, "root.Config.Kinds.Min(currentKind.Code.Distance(\"TxtStyle\")).First", kind).Evaluate(t).Guid);
					W.Node startVertex = new NodeStaticExpression(p, "root.Config.Kind(\"Role\").WayVertex(\"StartVertex\")", rules.FindKind("WayVertex")).Evaluate(t);
					// NextEdge, given the vertex the first next edge leads to, must find that same
					// edge again.
					Assert.True(new BoolSourceExpression(p, "sourceWayVertex.NextEdge(sourceWayVertex.NextEdges.First.NextVertex) == sourceWayVertex.NextEdges.First", rules.FindKind("WayVertex")).Evaluate(startVertex, t));
					// Only the parsed return type is checked here; nothing is evaluated.
					Assert.Equal("SqlFunction", new NodeSourceExpression(p, "sourceSqlCall.SqlFunction", rules.FindKind("SqlCall"), rules.FindKind("SqlFunction")).ReturnedType.Kind.Code);
					Assert.Throws<SemanticParsingException>(() => new StringSourceExpression(p, "sourceKind.Code.SubString()", kind));
				});
		}

		[Fact]
		public void RoleExpressionRecordsItsEvaluation()
		{
			// The root's kind comes first and the item's second, matching Evaluate's
			// root-then-item arguments.
			BoolRoleSourceExpression expression = new BoolRoleSourceExpression(parser, "sourceItem.Price > 3", writable.RootKind, item);
			ExecutionTree tree = new ExecutionTree();
			Assert.False(evaluate(t => expression.Evaluate(writable.Root, node("B"), tree, t)));
			// The tree keeps the result and each sub-expression with its value, here B's price of
			// 2.
			Assert.Equal("False", tree.ToStringResult());
			Assert.Contains("sourceItem.Price = 2", tree.ToString());
		}
	}
}
