/*
 * xUnit tests of the typed rule-set API. Each test builds an empty node set, lays down the
 * rule-set structure in a committed transaction, wraps the node set in a writable node set with an
 * expression parser, and loads default values. It then opens its own transactions to insert kinds,
 * inheritance layers or way vertices, and checks the typed views after commit. OnDefaultRuleSet
 * runs that setup and passes the node set and rule set to a callback; the first test repeats the
 * steps inline so it can assert on Root and Role before defaults are parsed.
 */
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
				// The structure is built for its effect on the node set inside t; the instance
				// itself is discarded.
				new RuleSetStructure(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
			using (WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet)))
			{
				writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
				using (TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null))
				{
					// These asserts run before DefaultValuesParser, so Root and Role come from the
					// structure alone.
					Assert.Equal("Root", ruleSet.Global.Kind.Root.Code);
					Assert.NotNull(ruleSet.Global.Kind.Role);

					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						DefaultValuesParser.Parse(writableNodeSet, ruleSet.ExpressionParser, t, ErrorBehavior.ThrowError);
						t.Commit();
					}
					List<string> events = new List<string>();
					// The handlers are attached before the insert transaction, so both the insert
					// and the rename are seen. Each records Code when its event fires, which is
					// why the list reads "insert Planet" and then "code Star".
					ruleSet.Global.BaseStringTreeKind.AfterInsert += (kind, args) => events.Add("insert " + kind.Code);
					ruleSet.Global.Kind.AfterUpdateCode += (kind, args) => events.Add("code " + kind.Code);
					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
						planet.Code = "Star";
						t.Commit();
					}
					// After the rename, looking up the old code yields null and the new code finds
					// the kind.
					Assert.NotNull(ruleSet.Root.Config.BaseStringTreeKind("Star"));
					Assert.Null(ruleSet.Root.Config.BaseStringTreeKind("Planet"));
					Assert.Equal(new[] { "insert Planet", "code Star" }, events);
				}
			}
		}

		[Fact]
		public void SortByKeyMinLengthOrdersKindsThatShareALength()
		{
			OnDefaultRuleSet((nodeSet, ruleSet) =>
			{
				using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
				{
					// Both kinds share KeyMinLength 2, so the check can only assert ascending
					// order, not which of the tied kinds comes first.
					ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root).KeyMinLength = 2;
					ruleSet.Root.Config.InsertBaseStringTreeKind("Moon", ruleSet.Global.Kind.Root).KeyMinLength = 2;
					t.Commit();
				}
				// The result must equal a sorted copy of itself; for example, [2, 2, 1] would fail
				// against [1, 2, 2].
				List<int> lengths = ruleSet.Root.Config.BaseStringTreeKinds.SortByKeyMinLength().KeyMinLengths;
				List<int> ascending = new List<int>(lengths);
				ascending.Sort();
				Assert.Equal(ascending, lengths);
			});
		}

		[Fact]
		public void ParentInheritanceLayersSkipsALayerWithoutParent()
		{
			OnDefaultRuleSet((nodeSet, ruleSet) =>
			{
				using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
				{
					// Base has no parent and Derived names Base, so only Base is a parent; Derived
					// is never named as one.
					InheritanceLayer baseLayer = ruleSet.Root.Config.InsertInheritanceLayer("Base", null);
					ruleSet.Root.Config.InsertInheritanceLayer("Derived", baseLayer);
					t.Commit();
				}
				List<string> parents = ruleSet.Root.Config.InheritanceLayers.ParentInheritanceLayers.Codes;
				Assert.Contains("Base", parents);
				Assert.DoesNotContain("Derived", parents);
			});
		}

		// Typed list properties: a parent list keeps one entry per element, and a way vertex with no
		// target adds nothing to the targets.
		[Fact]
		public void TypedListsKeepParentPlacesAndSkipMissingTargets()
		{
			OnDefaultRuleSet((nodeSet, ruleSet) =>
			{
				ModeMonoParentKinds modes = ruleSet.Root.Config.ModeMonoParentKinds;
				Assert.True(modes.Count > 1);
				// Configs must hold exactly one entry per mode.
				Assert.Equal(modes.Count, modes.Configs.Count);

				TreeWayVertex orbit;
				using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
				{
					BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
					orbit = planet.InsertTreeWayVertex("Orbit");
					// Orbit is left without a target and Moon targets Orbit, so the targets must
					// be exactly [orbit].
					planet.InsertTreeWayVertex("Moon").TargetWayVertex = orbit;
					t.Commit();
				}
				Assert.Equal(new WayVertex[] { orbit }, ruleSet.Root.Config.BaseStringTreeKind("Planet").WayVertices.TargetWayVertices);
			});
		}

		static void OnDefaultRuleSet(System.Action<NodeSet, TypedRuleSet> use)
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
					using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
					{
						DefaultValuesParser.Parse(writableNodeSet, ruleSet.ExpressionParser, t, ErrorBehavior.ThrowError);
						t.Commit();
					}
					// The callback runs inside both using blocks, so the rule set and writable
					// node set are still live, and any transaction it opens writes to the same
					// node set.
					use(nodeSet, ruleSet);
				}
			}
		}
	}
}
