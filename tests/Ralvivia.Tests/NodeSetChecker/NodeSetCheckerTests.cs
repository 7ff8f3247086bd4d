/*
 * Builds a node set holding the rule-set structure in the constructor, then plants inconsistent
 * data and checks that NodeSetChecker reports it through Error-level progression messages, and in
 * one case that NodeSetFixer mends it. xUnit runs the constructor for each test, so each starts
 * from the same clean structure.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	public class NodeSetCheckerTests
	{
		NodeSet nodeSet;

		public NodeSetCheckerTests()
		{
			nodeSet = new NodeSet("Checked", ConstraintsMode.Full);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new RuleSetStructure(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
		}

		/// <summary>
		/// Runs the checker in its own transaction, adds each Error-level message to errors and
		/// returns the checker's result; the transaction is rolled back so a check commits nothing.
		/// </summary>
		bool check(List<string> errors)
		{
			using (BaseTransaction t = nodeSet.CreateTransaction(null))
			{
				NodeSetChecker checker = new NodeSetChecker(nodeSet, t);
				checker.ProgressionInformationsArrived += (s, e) => { if (e.MessageLevel == ProgressionInformationsEventArgs.Level.Error) errors.Add(e.Message); };
				bool result = checker.Check();
				t.Rollback();
				return result;
			}
		}

		[Fact]
		public void PlantedUpperCaseLoginIsReportedByCheckAndMendedByFix()
		{
			using (BaseTransaction t = nodeSet.CreateTransaction(null))
			{
				TreeKind access = (TreeKind)nodeSet.FindKind("Access", t);
				// The administrator's Access node is found under the root by its login key.
				TreeNode administrator = nodeSet.Root.Child(access.GetParentRelation(t), RuleSetStructure.AdministratorLogin, t);
				administrator.SetValue(((Kind)access).Fields["UpperCaseLogin", t], "administrator", t);
				t.CheckConstraints();
				t.Commit();
			}
			List<string> errors = new List<string>();
			Assert.False(check(errors));
			// Messages are matched on the resource text before its first placeholder, so the
			// formatted arguments do not matter.
			Assert.Contains(errors, m => m.StartsWith(Resources.CheckerAccessUpperCaseLoginNotConsistent.Split('{')[0]));

			using (BaseTransaction t = nodeSet.CreateTransaction(null))
			{
				new NodeSetFixer(nodeSet, t).Fix();
				t.CheckConstraints();
				t.Commit();
			}
			errors.Clear();
			// The joined error list is the assertion's message, shown if the check still fails
			// after the fix.
			Assert.True(check(errors), string.Join("\n", errors));
		}

		[Fact]
		public void DateOnlyFieldWithATimeIsReported()
		{
			List<string> errors = new List<string>();
			// The fresh structure passes first, so the later failure comes from the date field
			// alone.
			Assert.True(check(errors), string.Join("\n", errors));
			using (BaseTransaction t = nodeSet.CreateTransaction(null))
			{
				TreeKind day = new TreeKind(nodeSet, t, "Day", KindType.Base);
				day.SetParentKind(nodeSet.RootKind, t);
				new StringKey(day, t).SetCode("Code", t);
				DateTimeField date = new DateTimeField(day, t, "Date");
				date.SetDateOnly(true, t);
				// The stored value carries a time of day on a field set date-only.
				new TreeNode(day, nodeSet.Root, "d1", t).SetValue(date, new System.DateTime(2020, 1, 2, 3, 4, 5), t);
				t.CheckConstraints();
				t.Commit();
			}
			errors.Clear();
			Assert.False(check(errors));
			Assert.Contains(errors, m => m.StartsWith(Resources.CheckerDateTimeDateOnlyBadValue.Split('{')[0]));
		}

		[Fact]
		public void IconWithoutAnImageIsReportedAsInvalid()
		{
			using (BaseTransaction t = nodeSet.CreateTransaction(null))
			{
				// Committed unchecked, as a node set read from a file or a database may hold it.
				new TreeNode((TreeKind)nodeSet.FindKind("Icon", t), nodeSet.Root, "Blank", t);
				t.Commit();
			}
			List<string> errors = new List<string>();
			Assert.False(check(errors));
			Assert.Contains(errors, m => m.StartsWith(Resources.CheckerIconNotValid.Split('{')[0]));
		}
	}
}
