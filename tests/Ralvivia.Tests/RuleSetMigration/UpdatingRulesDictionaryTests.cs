/*
 * Tests UpdatingRulesDictionary: how it maps source kinds, fields and nodes to target ones through
 * its rules, how its custom rules run through finalize, and how it saves and loads its files. The
 * nodeSet() helper builds small node sets with a root RuleSetVersion field, which the dictionary
 * reads when it is built from two node sets. The remaining tests build their node sets by hand
 * where the layouts must differ.
 */
using System.Collections.Generic;
using System.IO;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetMigration;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	public class UpdatingRulesDictionaryTests
	{
		/// <summary>
		/// A node set of the given rule-set version with one tree kind holding a string field and an
		/// int field of the given codes, and one node "FR" whose int field is null.
		/// </summary>
		static NodeSet nodeSet(string version, string kindCode, string fieldCode)
		{
			// The version is also used as the node set's name, and is stored below in the root's
			// RuleSetVersion field.
			NodeSet nodeSet = new NodeSet(version, ConstraintsMode.Full);
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				StringField versionField = new StringField(nodeSet.RootKind, t, "RuleSetVersion");
				nodeSet.Root.SetValue(versionField, version, t);
				TreeKind kind = new TreeKind(nodeSet, t, kindCode, KindType.Base);
				kind.SetParentKind(nodeSet.RootKind, t);
				new StringKey(kind, t).SetCode("Code", t);
				// New fields refuse null: both are made nullable, the node keeps them null.
				new StringField(kind, t, fieldCode).SetAllowNull(true, t);
				new IntField(kind, t, "KeyMinValue").SetAllowNull(true, t);
				// The single node, keyed FR, keeps both nullable fields null.
				new TreeNode(kind, nodeSet.Root, "FR", t);
				t.CheckConstraints();
				t.Commit();
			}
			return nodeSet;
		}

		[Fact]
		public void RulesMapTheSourceKindsAndFieldsToTheTargetOnes()
		{
			NodeSet source = nodeSet("1.0", "Country", "Motto");
			NodeSet target = nodeSet("2.0", "Nation", "Slogan");
			using (Transaction s = source.CreateTransaction((HeapNode)null))
			using (Transaction t = target.CreateTransaction((HeapNode)null))
			{
				UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary(source, target, s, t);
				// The name is built from the two stored versions.
				Assert.Equal("From 1.0 To 2.0.dico", dictionary.GetFilename());
				Kind country = source.FindKind("Country", s);
				Kind nation = target.FindKind("Nation", t);
				// Rules are added after construction; the lookups below read them at the time they
				// are called.
				dictionary.Rules.Add(new KindRenamingRule("Country", "Nation"));
				dictionary.Rules.Add(new FieldRenamingRule("Country", "Motto", "Slogan"));

				Assert.Same(nation, dictionary.GetTargetKind(country, s, t));
				Assert.Same(country, dictionary.GetSourceKind(nation, s, t));
				// The field is mapped through both the kind rename and the field rename.
				Assert.Same(nation.Fields["Slogan", t], dictionary.GetTargetField(country.Fields["Motto", s], s, t));

				// Reset comes before the removing rule, so the earlier rename no longer maps
				// Country to Nation.
				dictionary.Reset();
				dictionary.Rules.Add(new KindRemovingRule("Country"));
				Assert.Null(dictionary.GetTargetKind(country, s, t));
				Assert.True(dictionary.IsRemovedKind(country, s));
			}
		}

		[Fact]
		public void CustomRuleReplacesNullKeyBoundsInTheTarget()
		{
			NodeSet source = nodeSet("1.0", "Country", "Motto");
			// The target kind is given the code BaseIntTreeKind so the custom rule finds one of
			// the kinds it handles.
			NodeSet target = nodeSet("2.0", "BaseIntTreeKind", "Label");
			using (Transaction s = source.CreateTransaction((HeapNode)null))
			using (Transaction t = target.CreateTransaction((HeapNode)null))
			{
				// The rule runs with no dictionary and returns its messages as a list.
				List<ProgressionInformationsEventArgs> messages = new KeyMinMaxValuesNotAllowNullCustomRule().finalize(source, target, null, s, t);
				Kind kind = target.FindKind("BaseIntTreeKind", t);
				Node fr = kind.GetAllNodes(t)[0];
				// The null KeyMinValue of FR is replaced by 0.
				Assert.Equal(0, fr.GetValue(kind.Fields["KeyMinValue", t], t));
				// KeyMaxValue, the decimal and the date kinds are missing: each failure is reported,
				// the others still run.
				Assert.Equal(5, messages.Count);
				Assert.All(messages, m => Assert.Equal(ProgressionInformationsEventArgs.Level.Critical, m.MessageLevel));
			}
		}

		[Fact]
		public void LastValuesAreMovedPastANodeThatHasNone()
		{
			// The source's auto-increment kind: node A has no last value, node B has 5.
			NodeSet source = new NodeSet("1.0", ConstraintsMode.Full);
			using (Transaction t = source.CreateTransaction((HeapNode)null))
			{
				source.Root.SetValue(new StringField(source.RootKind, t, "RuleSetVersion"), "1.0", t);
				TreeKind kind = new TreeKind(source, t, "BaseAutoIncrementTreeKind", KindType.Base);
				kind.SetParentKind(source.RootKind, t);
				new StringKey(kind, t).SetCode("Code", t);
				// Nullable so that node A can keep no value while B holds 5.
				IntField last = new IntField(kind, t, "KeyLastValue");
				last.SetAllowNull(true, t);
				new TreeNode(kind, source.Root, "A", t);
				new TreeNode(kind, source.Root, "B", t).SetValue(last, 5, t);
				t.CheckConstraints();
				t.Commit();
			}
			// The target keeps the last value in an only-child of each node.
			NodeSet target = new NodeSet("2.0", ConstraintsMode.Full);
			using (Transaction t = target.CreateTransaction((HeapNode)null))
			{
				target.Root.SetValue(new StringField(target.RootKind, t, "RuleSetVersion"), "2.0", t);
				TreeKind kind = new TreeKind(target, t, "BaseAutoIncrementTreeKind", KindType.Base);
				kind.SetParentKind(target.RootKind, t);
				new StringKey(kind, t).SetCode("Code", t);
				// An only kind under the tree kind: each tree node gets one properties node to
				// hold its last value.
				OnlyKind properties = new OnlyKind(target, t, "AutoIncrementTreeKeyProperties", KindType.Base);
				properties.SetParentKind(kind, t);
				new IntField(properties, t, "KeyLastValue").SetAllowNull(true, t);
				new OnlyNode(properties, new TreeNode(kind, target.Root, "A", t), t);
				new OnlyNode(properties, new TreeNode(kind, target.Root, "B", t), t);
				t.CheckConstraints();
				t.Commit();
			}
			using (Transaction s = source.CreateTransaction((HeapNode)null))
			using (Transaction t = target.CreateTransaction((HeapNode)null))
			{
				UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary(source, target, s, t);
				// The rule copies B's 5 into the properties node under B; A's null value produces
				// no message.
				List<ProgressionInformationsEventArgs> messages = new AutoIncrementTreeKindLastValueToOnlyRule().finalize(source, target, dictionary, s, t);

				Assert.Empty(messages);
				OnlyKind properties = (OnlyKind)target.FindKind("AutoIncrementTreeKeyProperties", t);
				// Picks the properties node whose parent tree node has key B.
				Node b = properties.GetAllNodes(t).Find(n => "B".Equals(((TreeNode)((OnlyNode)n).GetParent(t)).GetKey(t)));
				Assert.Equal(5, b.GetValue(properties.Fields["KeyLastValue", t], t));
			}
		}

		[Fact]
		public void UnregisteredTargetNodeNoLongerStandsForItsSourceNode()
		{
			NodeSet source = nodeSet("1.0", "Country", "Motto");
			NodeSet target = nodeSet("2.0", "Country", "Motto");
			using (Transaction s = source.CreateTransaction((HeapNode)null))
			using (Transaction t = target.CreateTransaction((HeapNode)null))
			{
				UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary(source, target, s, t);
				Node fr = source.FindKind("Country", s).GetAllNodes(s)[0];
				// Both node sets have a node keyed FR, so the dictionary maps the source FR to the
				// target one.
				Node targetFr = dictionary.GetTargetNode(fr, s, t);
				Assert.NotNull(targetFr);

				// The migration removes the imported node again, as when its fields cannot be set.
				dictionary.UnregisterImportedNodes(new List<Node> { targetFr });

				Assert.Null(dictionary.GetTargetNode(fr, s, t));
			}
		}

		[Fact]
		public void DictionaryFileKeepsVersionsAndEveryKindOfRule()
		{
			// The parameterless constructor leaves the versions to be set by hand.
			UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary();
			dictionary.SourceVersion = "1.0";
			dictionary.TargetVersion = "2.0";
			dictionary.Rules.Add(new KindRenamingRule("Country", "Nation"));
			dictionary.Rules.Add(new KindRemovingRule("Town"));
			dictionary.Rules.Add(new KindAddingRule("Region"));
			dictionary.Rules.Add(new FieldRenamingRule("Country", "Motto", "Slogan"));
			dictionary.Rules.Add(new TriggerRenamingRule("Country", "OnSave", "OnStore"));
			dictionary.Rules.Add(new StateRenamingRule("Country", "Town", "1", "City", "2"));
			dictionary.Rules.Add(new LinkKindToTreeKindWithStateRule("Border", "1", "Country"));
			dictionary.Rules.Add(new IgnoreOneKindNodesRule("Log"));
			dictionary.Rules.Add(new IgnoreRuleSetStructureRule());
			dictionary.Rules.Add(new EncryptPasswordsCustomRule());
			dictionary.Rules.Add(new InformationRule("note"));
			// With these versions the name is From 1.0 To 2.0.dico.
			string file = Path.Combine(Path.GetTempPath(), dictionary.GetFilename());

			dictionary.Save(file);
			UpdatingRulesDictionary loaded = UpdatingRulesDictionary.Load(file);

			Assert.Equal("1.0", loaded.SourceVersion);
			Assert.Equal("2.0", loaded.TargetVersion);
			// Rules are compared by their ToString text, in order, so every rule type must survive
			// the round trip.
			Assert.Equal(dictionary.Rules.ConvertAll(r => r.ToString()), loaded.Rules.ConvertAll(r => r.ToString()));
			// Of the rules saved, only EncryptPasswordsCustomRule counts as custom;
			// IgnoreOneKindNodesRule and IgnoreRuleSetStructureRule make up the two ignore rules.
			Assert.Single(loaded.GetCustomRules());
			Assert.Equal(2, loaded.GetIgnoreRules().Count);
			// Index 6 holds the LinkKindToTreeKindWithStateRule; Same shows the lookup returns the
			// instance held in the loaded list.
			Assert.Same(loaded.Rules[6], loaded.GetLinkKindToTreeKindWithStateRule("Border"));
			File.Delete(file);
		}
	}
}
