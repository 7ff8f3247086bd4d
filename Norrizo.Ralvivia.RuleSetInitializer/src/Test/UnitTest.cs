/*
 * Builds rule-set structures inside a fresh NodeSet and times each step with PerfWatcher. Each
 * test needs SetUp first to replace the NodeSet. Main runs both tests by hand, then opens a
 * checker dialog on the NodeSet left by the last test.
 */
using System;
using NUnit.Framework;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetChecker;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetInitializer.Test
{
	[TestFixture]
	public class UnitTest
	{
		NodeSet nodeSet;
		public NodeSet NodeSet { get { return nodeSet; } }
		
		[STAThread]
		public static void Main(string[] args)
		{
			UnitTest t = new UnitTest();
			
			Console.WriteLine(" - Test Basic RuleSetStructure.");
			t.SetUp();
			t.TestBaseRuleSetStructure();
			
			Console.WriteLine(" - Test RuleSetStructure.");
			// SetUp runs again so the second structure is not built on top of the first.
			t.SetUp();
			t.TestRuleSetStructure();
			
			Console.WriteLine(" - Check NodeSet.");
			// The checker sees only the NodeSet filled by TestRuleSetStructure.
			CheckerFixerForm cf = new CheckerFixerForm(t.NodeSet, true);
			cf.ShowDialog();
		}
		
		[SetUp]
		public void SetUp()
		{
			PerfWatcher pw = new PerfWatcher();
			nodeSet = new NodeSet("Test", ConstraintsMode.Full);
			pw.Trace("Create a NodeSet");
		}
		
		[NUnit.Framework.Test]
		public void TestBaseRuleSetStructure()
		{
			using(Transaction trans = nodeSet.CreateTransaction(null))
			{
				PerfWatcher pw = new PerfWatcher();
				BaseRuleSetStructure rs = new BaseRuleSetStructure(nodeSet, trans);
				pw.Trace("BaseRuleSetStructure");
				// Constraints are checked before Commit, inside the transaction.
				trans.CheckConstraints();
				pw.Trace("CheckConstraints");
				trans.Commit();
				pw.Trace("Commit");
			}
		}
		
		[NUnit.Framework.Test]
		public void TestRuleSetStructure()
		{
			PerfWatcher pw = new PerfWatcher();
			using(WritableUsableTransaction trans = new WritableUsableTransaction(nodeSet))
			{
				RuleSetStructure rs = new RuleSetStructure(nodeSet, trans);
				trans.CheckConstraints();
				trans.Commit();
			}
			// This one trace covers the whole transaction, unlike the per-step traces above.
			pw.Trace("RuleSetStructure");
		}
	}
}
