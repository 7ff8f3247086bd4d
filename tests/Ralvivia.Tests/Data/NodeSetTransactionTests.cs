/*
 * Tests NodeSet transactions on a fixture with one Country node, FR, that has a Population field
 * and a Motto field limited to five characters. xUnit builds a new instance for each test, so
 * every test starts from the state committed in the constructor. read opens its own read-only
 * transaction, which shows only committed values. The tests cover a newer transaction blocked by
 * an uncommitted write, rollback, constraint checks after a kind is changed, link mode lookup with
 * a missing parent, cascading removal of heap nodes, and saving lazy-loading parameters to a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Norrizo.Ralvivia.Data;
using Xunit;

namespace Ralvivia.Tests
{
	public class NodeSetTransactionTests
	{
		NodeSet nodeSet;
		IntField population;
		StringField motto;
		TreeNode fr;

		public NodeSetTransactionTests()
		{
			nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				population = new IntField(country, t, "Population");
				motto = new StringField(country, t, "Motto");
				// A limit of five lets "oui" (three characters) pass here; a later test lowers it
				// to two so the same value fails.
				motto.SetMaxLength(5, t);
				fr = new TreeNode(country, nodeSet.Root, "FR", t);
				fr.SetValue(population, 1, t);
				fr.SetValue(motto, "oui", t);
				t.CheckConstraints();
				t.Commit();
			}
		}

		/// <summary>
		/// A separate transaction is used so the value read is the committed one, not one pending
		/// in a test's open transaction.
		/// </summary>
		object read(Field field)
		{
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				return fr.GetValue(field, t);
		}

		[Fact]
		public void NewerTransactionWaitsForUncommittedWriteAndRollbackDiscards()
		{
			// Written by the reader thread and read only after Join, which makes the write visible
			// here.
			object seen = null;
			using (Transaction writer = nodeSet.CreateTransaction((HeapNode)null))
			{
				fr.SetValue(population, 2, writer);
				Thread reader = new Thread(() =>
				{
					using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
					{
						seen = fr.GetValue(population, t);
						t.Rollback();
					}
				});
				reader.Start();
				// The reader is newer than the writer, so it is held on the node until the commit.
				Assert.False(reader.Join(500));
				writer.CheckConstraints();
				writer.Commit();
				Assert.True(reader.Join(10000));
			}
			// The reader ran after the commit, so it saw the committed 2 and not the original 1.
			Assert.Equal(2, seen);

			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				fr.SetValue(population, 3, t);
				// An open transaction sees its own write; after Rollback, read shows the committed
				// 2 again.
				Assert.Equal(3, fr.GetValue(population, t));
				t.Rollback();
			}
			Assert.Equal(2, read(population));
		}

		[Fact]
		public void ConstraintCheckRefusesNodesBrokenByAKindChangeAndRollbackKeepsThem()
		{
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				// Lowering the limit re-checks every node of the kind: "oui" no longer fits.
				motto.SetMaxLength(2, t);
				// The exception reports the new limit of 2, not the committed 5.
				StringTooLongConstraintException e = Assert.Throws<StringTooLongConstraintException>(() => t.CheckConstraints());
				Assert.Equal(2, e.MaxLength);
				t.Rollback();
			}
			// Rollback restores both the kind setting and the node's value.
			Assert.Equal("oui", read(motto));
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.Equal(5, motto.GetMaxLength(t));
		}

		[Fact]
		public void UniqueInParentCheckFindsDuplicatesAmongBrothersOfAnEarlierNode()
		{
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				// DE and AT both get the motto "ja" while FR keeps "oui"; the commit succeeds
				// because uniqueness is not yet required.
				foreach (string code in new[] { "DE", "AT" })
				{
					TreeNode node = new TreeNode((TreeKind)fr.GetKind(t), nodeSet.Root, code, t);
					node.SetValue(population, 1, t);
					node.SetValue(motto, "ja", t);
				}
				t.CheckConstraints();
				t.Commit();
			}
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				// FR is checked first; DE and AT, its brothers, still clash with each other.
				motto.SetUniqueInParent(true, t);
				// ThrowsAny also accepts subclasses of NotUniqueConstraintException.
				Assert.ThrowsAny<NotUniqueConstraintException>(() => t.CheckConstraints());
				t.Rollback();
			}
		}

		[Fact]
		public void LinkModeIsFoundWhenAParentIsMissing()
		{
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = (TreeKind)fr.GetKind(t);
				LinkKind border = new LinkKind(nodeSet, t, "Border", KindType.Base);
				new KeyKind(border, country, "From", t);
				new KeyKind(border, country, "To", t);
				LinkKind landBorder = new LinkKind(nodeSet, t, "LandBorder", KindType.Mode);
				landBorder.AddCoreKind(border, t);

				// The missing To parent constrains nothing, so the only mode fits.
				Assert.Same(landBorder, border.LinkParentConstraints.FindModeLinkKind(new List<Node> { fr, null }, t));
				t.Rollback();
			}
		}

		[Fact]
		public void RemovingAContributorDeletesItsHeapNodesWithTheirHeapChildren()
		{
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = (TreeKind)fr.GetKind(t);
				HeapKind capital = new HeapKind(nodeSet, t, "Capital", KindType.Base);
				capital.GetContributorKinds(t).Add(country, t);
				HeapKind mayor = new HeapKind(nodeSet, t, "Mayor", KindType.Base);
				mayor.GetContributorKinds(t).Add(capital, t);
				// This builds the chain mayor → capital → FR, so removing the contributor has to
				// reach two levels.
				new HeapNode(mayor, new HeapNode(capital, fr, t), t);

				// Dropping Country as a contributor removes every Capital node and, through them,
				// their Mayor nodes.
				capital.GetContributorKinds(t).Remove(country, t);
				Assert.Empty(capital.GetAllNodes(t));
				Assert.Empty(mayor.GetAllNodes(t));
				t.Rollback();
			}
		}

		[Fact]
		public void LazyLoadingParamsSaveAndLoad()
		{
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml");
			try
			{
				// The values that come back show how the arguments map: false to Automatic, 10 to
				// the low threshold and 20 to the high threshold.
				new LazyLoadingParams(LazyLoadingMode.On, false, 10, 20, LazyLoadingThresholdType.Kilobytes).Save(path);
				LazyLoadingParams loaded = LazyLoadingParams.Load(path);
				Assert.Equal(LazyLoadingMode.On, loaded.LazyLoadingMode);
				Assert.False(loaded.Automatic);
				Assert.Equal(10, loaded.LowThreshold);
				Assert.Equal(20, loaded.HighThreshold);
				Assert.Equal(LazyLoadingThresholdType.Kilobytes, loaded.ThresholdType);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
