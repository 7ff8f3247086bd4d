/*
 * Tests the minor update path of rule-set migration. twoStructures builds two committed node sets
 * from RuleSetStructure: an older source in which one kind is renamed and which holds an extra
 * login, and the current target. An UpdatingRulesDictionary is inferred between them and saved to
 * a temporary file, and NodeSetMinorUpdater reads that file to move the source's nodes into the
 * target. Other tests drive the same update through its window, and migrate a saved older file
 * whose dictionary is found in a dictionaries folder.
 */
using System;
using System.IO;
using System.Reflection;
using DialogResult = System.Windows.Forms.DialogResult;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetMigration;
using Norrizo.Ralvivia.RuleSetProcessor;
using Xunit;

namespace Ralvivia.Tests
{
	public class NodeSetMinorUpdaterTests
	{
		/// <summary>
		/// A rule-set structure as 018 builds it; change runs in the same transaction before the commit.
		/// </summary>
		static NodeSet structure(Action<NodeSet, BaseTransaction> change)
		{
			NodeSet nodeSet = new NodeSet("structure", ConstraintsMode.Full);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new RuleSetStructure(nodeSet, t);
				// The change runs before CheckConstraints, so any node it adds must already meet
				// every rule; that is why the login below gets all its required fields.
				change(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
			return nodeSet;
		}

		/// <summary>
		/// An older structure where the TextStyle kind was named TextLook, holding one more login, and the current one.
		/// </summary>
		internal static void twoStructures(out NodeSet source, out NodeSet target)
		{
			source = structure((n, t) =>
			{
				// Sets an older version on the source, so the dictionary inferred from the pair
				// runs from the source's version to the target's.
				n.Root.SetValue(n.RootKind.Fields["RuleSetVersion", t], "2010-06-01.0", t);
				Kind access = n.FindKind("Access", t);
				TreeNode bob = new TreeNode((TreeKind)access, n.Root, "bob", t);
				bob.SetValue(access.Fields["Password", t], "secret", t);
				bob.SetValue(access.Fields["UpperCaseLogin", t], "BOB", t);
				// These flags are required fields, so they are set to false for the constraint
				// check to pass.
				foreach (string flag in new string[] { "InvalidPassword", "Logged", "Authorized", "AccessAllAppliRoles", "Anonymous" })
					bob.SetValue(access.Fields[flag, t], false, t);
				Kind textStyle = n.FindKind("TextStyle", t);
				// Both the key of the node describing the kind and the kind's code are changed, so
				// the kind looks renamed wherever it is looked up.
				RuleSetTools.GetTreeNodeOfKind(textStyle, t).SetKey("TextLook", t);
				textStyle.SetCode("TextLook", t);
			});
			// An empty change: the target is the unmodified current structure.
			target = structure((n, t) => { });
		}

		[Fact]
		public void DictionaryInferredFromTwoStructuresMigratesANodeSet()
		{
			NodeSet source, target;
			twoStructures(out source, out target);
			string file;
			using (ReadableUsableTransaction s = new ReadableUsableTransaction(source))
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(target))
			{
				UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary(source, target, s, t);
				// Inference compares the two structures and here finds exactly one difference, the
				// rename.
				dictionary.InferRuleSetRules(s, t);
				Assert.Equal("[RENAME] Kind TextLook->TextStyle", Assert.Single(dictionary.Rules).ToString());
				Assert.Same(target.FindKind("TextStyle", t), dictionary.GetTargetKind(source.FindKind("TextLook", s), s, t));
				// The file name comes from GetFilename, which builds it from the dictionary's
				// versions.
				file = Path.Combine(Path.GetTempPath(), dictionary.GetFilename());
				dictionary.Save(file);
			}

			// Only the source, the target and the dictionary file are given; every other option is
			// null or false.
			NodeSetMinorUpdater updater = new NodeSetMinorUpdater(source, target, file, null, false, null, null, false, null);
			updater.MinorUpdate();
			File.Delete(file);

			// The updater writes into the target node set it was given rather than into a new one.
			Assert.Same(target, updater.TargetNodeSet);
			Assert.Equal("2010-06-01.0", updater.Dictionary.SourceVersion);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(target))
			{
				Kind access = target.FindKind("Access", t);
				// With only a rename rule, the login's password is copied through unchanged.
				Node bob = access.GetAllNodes(t).Find(n => "bob".Equals(((TreeNode)n).GetKey(t)));
				Assert.Equal("secret", bob.GetValue(access.Fields["Password", t], t));
			}
		}

		[Fact]
		public void TargetNodesOfAKindWithoutMigrationBehaviourAreKept()
		{
			NodeSet source, target;
			twoStructures(out source, out target);
			// The target structure holds a login the source lacks, of a kind given no migration behaviour.
			using (WritableUsableTransaction t = new WritableUsableTransaction(target))
			{
				Kind access = target.FindKind("Access", t);
				new TreeNode((TreeKind)access, target.Root, "alice", t).SetValue(access.Fields["Password", t], "hidden", t);
				State behaviour = target.FindKind("BaseKind", t).States[target.FindKind("MigrationBehaviour", t), "", t];
				RuleSetTools.GetTreeNodeOfKind(access, t).SetNode(behaviour, (Node)null, t);
				t.Commit();
			}
			string file;
			using (ReadableUsableTransaction s = new ReadableUsableTransaction(source))
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(target))
			{
				UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary(source, target, s, t);
				dictionary.InferRuleSetRules(s, t);
				// The random prefix keeps this file apart from the one the first test writes under
				// the same dictionary name.
				file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + dictionary.GetFilename());
				dictionary.Save(file);
			}

			new NodeSetMinorUpdater(source, target, file, null, false, null, null, false, null).MinorUpdate();
			File.Delete(file);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(target))
			{
				Kind access = target.FindKind("Access", t);
				// The login added only to the target survives the update.
				Assert.NotNull(access.GetAllNodes(t).Find(n => "alice".Equals(((TreeNode)n).GetKey(t))));
			}
		}

		[Fact]
		public void MinorUpdaterFormRunsTheUpdateAndOffersClose()
		{
			NodeSet source, target;
			twoStructures(out source, out target);
			// ShowDialog is modal, so the Close click must be queued from inside the form's own
			// message loop.
			using (MinorUpdaterForm form = new MinorUpdaterForm(source, null, NodeSetSource.XML, null, target, null, NodeSetSource.XML, null, null, null, true, null, null, false, null))
			{
				// Shown as its callers show it; Close is clicked once offered. No file behind the node
				// sets: Close saves nothing and ends the dialog, the result still readable.
				form.buttonClose.VisibleChanged += delegate { form.BeginInvoke((MethodInvoker)delegate { if (form.buttonClose.Visible) form.buttonClose.PerformClick(); }); };
				Assert.Equal(DialogResult.OK, form.ShowDialog());
				Assert.Same(target, form.TargetNodeSet);
			}
		}

		[Fact]
		public void OldVersionFileTakesTheNewCodeOfAKindItsDictionaryRenames()
		{
			// The client's dictionaries folder: the current empty solution, and the dictionary from
			// the old version renaming the application's Gadget kind.
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			File.Copy(ClientMainFormTests.emptySolutionCopy(), Path.Combine(folder, "2011-02-07.0.emptyNodeSet.gz"));
			UpdatingRulesDictionary dictionary = new UpdatingRulesDictionary { SourceVersion = "2010-06-01.0", TargetVersion = "2011-02-07.0" };
			dictionary.Rules.Add(new KindRenamingRule("Gadget", "Gizmo"));
			dictionary.Save(Path.Combine(folder, dictionary.GetFilename()));
			// An old-version file whose application has two gadgets.
			Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet ruleSet = (Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet)typeof(RuleSetProcessorTests).GetMethod("open", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[1]);
			NodeSet old = ruleSet.WritableNodeSet.NodeSet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(old))
			{
				// The new kind is committed on its own before the next transaction creates nodes
				// of it.
				ruleSet.Root.Config.InsertBaseStringTreeKind("Gadget", ruleSet.Global.Kind.Root);
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(old))
			{
				new TreeNode((TreeKind)old.FindKind("Gadget", t), old.Root, "lamp", t);
				new TreeNode((TreeKind)old.FindKind("Gadget", t), old.Root, "clock", t);
				old.Root.SetValue(old.RootKind.Fields["RuleSetVersion", t], "2010-06-01.0", t);
				t.Commit();
			}
			string path = Path.Combine(folder, "old.xml.gz");
			ComNodeSet.Save(old, path);

			// Migrated as the client's migration window runs it.
			NodeSetMinorUpdater updater = new NodeSetMinorUpdater(ComNodeSet.Load(path, ConstraintsMode.None), null, null,
				UpdatingRulesDictionary.FindPath(folder, "2010-06-01.0", "2011-02-07.0"), false, null, folder, true, Path.GetTempPath());
			updater.MinorUpdate();

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(updater.TargetNodeSet))
			{
				Kind gizmo = updater.TargetNodeSet.FindKind("Gizmo", t);
				// Both gadgets now sit under the kind's new code.
				Assert.Equal(2, gizmo.GetAllNodes(t).Count);
				// The node describing the kind, by which the client finds it, is keyed by its new code.
				Assert.NotNull(RuleSetTools.GetTreeNodeOfKind(gizmo, t));
			}
		}
	}
}
