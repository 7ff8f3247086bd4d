using System;
using System.IO;
using Application = System.Windows.Forms.Application;
using Norrizo.Ralvivia.ClientControls;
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
				n.Root.SetValue(n.RootKind.Fields["RuleSetVersion", t], "2010-06-01.0", t);
				Kind access = n.FindKind("Access", t);
				TreeNode bob = new TreeNode((TreeKind)access, n.Root, "bob", t);
				bob.SetValue(access.Fields["Password", t], "secret", t);
				bob.SetValue(access.Fields["UpperCaseLogin", t], "BOB", t);
				foreach (string flag in new string[] { "InvalidPassword", "Logged", "Authorized", "AccessAllAppliRoles", "Anonymous" })
					bob.SetValue(access.Fields[flag, t], false, t);
				Kind textStyle = n.FindKind("TextStyle", t);
				RuleSetTools.GetTreeNodeOfKind(textStyle, t).SetKey("TextLook", t);
				textStyle.SetCode("TextLook", t);
			});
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
				dictionary.InferRuleSetRules(s, t);
				Assert.Equal("[RENAME] Kind TextLook->TextStyle", Assert.Single(dictionary.Rules).ToString());
				Assert.Same(target.FindKind("TextStyle", t), dictionary.GetTargetKind(source.FindKind("TextLook", s), s, t));
				file = Path.Combine(Path.GetTempPath(), dictionary.GetFilename());
				dictionary.Save(file);
			}

			NodeSetMinorUpdater updater = new NodeSetMinorUpdater(source, target, file, null, false, null, null, false, null);
			updater.MinorUpdate();
			File.Delete(file);

			Assert.Same(target, updater.TargetNodeSet);
			Assert.Equal("2010-06-01.0", updater.Dictionary.SourceVersion);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(target))
			{
				Kind access = target.FindKind("Access", t);
				Node bob = access.GetAllNodes(t).Find(n => "bob".Equals(((TreeNode)n).GetKey(t)));
				Assert.Equal("secret", bob.GetValue(access.Fields["Password", t], t));
			}
		}

		[Fact]
		public void MinorUpdaterFormRunsTheUpdateAndOffersClose()
		{
			NodeSet source, target;
			twoStructures(out source, out target);
			using (MinorUpdaterForm form = new MinorUpdaterForm(source, null, NodeSetSource.XML, null, target, null, NodeSetSource.XML, null, null, null, true, null, null, false, null))
			{
				form.Show();
				DateTime end = DateTime.Now.AddSeconds(60);
				while (!form.buttonClose.Visible && DateTime.Now < end)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				Assert.True(form.buttonClose.Visible);
				Assert.Same(target, form.TargetNodeSet);
				// No file behind the node sets: Close saves nothing and hides the window.
				form.buttonClose.PerformClick();
				Assert.False(form.Visible);
			}
		}
	}
}
