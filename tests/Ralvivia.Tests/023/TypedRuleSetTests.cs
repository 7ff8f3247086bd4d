using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Xunit;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;

namespace Ralvivia.Tests
{
	public class TypedRuleSetTests
	{
		[Fact]
		public void TypedApiFindsRootAndRenamesAnAddedKindWithGlobalEvents()
		{
			NodeSet nodeSet = new NodeSet("", ConstraintsMode.None);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new RuleSetStructure(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
			using (WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet)))
			{
				writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
				using (TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null))
				{
					Assert.Equal("Root", ruleSet.Global.Kind.Root.Code);
					Assert.NotNull(ruleSet.Global.Kind.Role);

					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						DefaultValuesParser.Parse(writableNodeSet, ruleSet.ExpressionParser, t, ErrorBehavior.ThrowError);
						t.Commit();
					}
					List<string> events = new List<string>();
					ruleSet.Global.BaseStringTreeKind.AfterInsert += (kind, args) => events.Add("insert " + kind.Code);
					ruleSet.Global.Kind.AfterUpdateCode += (kind, args) => events.Add("code " + kind.Code);
					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
						planet.Code = "Star";
						t.Commit();
					}
					Assert.NotNull(ruleSet.Root.Config.BaseStringTreeKind("Star"));
					Assert.Null(ruleSet.Root.Config.BaseStringTreeKind("Planet"));
					Assert.Equal(new[] { "insert Planet", "code Star" }, events);
				}
			}
		}
	}
}
