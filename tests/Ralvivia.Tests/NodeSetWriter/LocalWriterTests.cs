/*
 * Tests LocalWriter, which runs batches of node actions against an in-memory node set, on a
 * Country > City structure built anew by each test. build fills the fields the helpers read:
 * insertCities turns name and number pairs into insert actions for cities under FR, and cities
 * reads names back with their keys. The tests cover how a batch is expanded with keys and events,
 * cascading deletion, asynchronous batches, key reuse after deletion, moves past the last rank and
 * rollback of a refused batch.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;

namespace Ralvivia.Tests
{
	public class LocalWriterTests
	{
		/// <summary>
		/// Set by build, which each test calls before the helpers below use these fields.
		/// </summary>
		NodeSet nodeSet;
		TreeKind country, city;
		StringField name;
		Guid fr;

		// Root > Country (key Code) > City (rank key Number, field Name of at most 8 letters).
		LocalWriter build()
		{
			nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				city = new TreeKind(nodeSet, t, "City", KindType.Base);
				city.SetParentKind(country, t);
				new RankKey(city, t).SetCode("Number", t);
				name = new StringField(city, t, "Name");
				name.SetMaxLength(8, t);
				// Only the Guid of FR is kept; helpers find the node again in each new
				// transaction.
				fr = new TreeNode(country, nodeSet.Root, "FR", t).Guid;
				t.CheckConstraints();
				t.Commit();
			}
			return new LocalWriter(nodeSet);
		}

		/// <summary>
		/// Arguments alternate name then number, so insertCities("Paris", null, "Nice", 1) makes
		/// two actions; a null number leaves the rank key to be assigned.
		/// </summary>
		ActionsList insertCities(params object[] namesAndNumbers)
		{
			ActionsList actions = new ActionsList(null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				for (int i = 0; i < namesAndNumbers.Length; i += 2)
					actions.Add(new InsertTreeNodeAction(city, NodeGuid.GetDetached(city), NodeGuid.Get(fr, country, t), namesAndNumbers[i + 1],
						new List<FieldValue> { new FieldValue(name, namesAndNumbers[i]) }, new List<StateNodeGuid>()), t);
			return actions;
		}

		/// <summary>
		/// Maps each city name under FR to its key; a duplicate name would keep only the last key.
		/// </summary>
		Dictionary<string, object> cities()
		{
			Dictionary<string, object> result = new Dictionary<string, object>();
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				foreach (TreeNode node in nodeSet.FindNode(fr, t).ChildrenFiltered(city, t))
					result[(string)node.GetValue(name, t)] = node.GetKey(t);
			return result;
		}

		[Fact]
		public void BatchIsExpandedWithKeysRanksAndEventsThenCommitted()
		{
			LocalWriter writer = build();
			List<string> events = new List<string>();
			writer.NodeChangeEvents.BeforeNodeAction += (node, args) => events.Add("Before " + args.Action.GetType().Name);
			writer.NodeChangeEvents.JustAfterNodeAction += (node, args) => events.Add("JustAfter " + args.Action.GetType().Name);
			writer.NodeChangeEvents.AfterNodeAction += (node, args) => events.Add("After " + args.Action.GetType().Name);

			// Paris and Lyon give no number while Nice asks for 1.
			List<Node> returned = writer.Execute(insertCities("Paris", null, "Lyon", null, "Nice", 1));

			Assert.Equal(3, returned.Count);
			Dictionary<string, object> result = cities();
			// Keys left out are appended; Nice asked for number 1 and pushed the others down.
			Assert.Equal(2, result["Paris"]);
			Assert.Equal(3, result["Lyon"]);
			Assert.Equal(1, result["Nice"]);
			Assert.Equal("Before InsertTreeNodeAction", events[0]);
			Assert.Contains("JustAfter InsertTreeNodeAction", events);
			// The renumbering of existing cities raises events for UpdateTreeKeyNodeAction as well
			// as for the inserts.
			Assert.Contains("Before UpdateTreeKeyNodeAction", events);
			// The batch's last event is an After for an insert.
			Assert.Equal("After InsertTreeNodeAction", events[events.Count - 1]);
		}

		[Fact]
		public void DeleteCascadesToChildren()
		{
			LocalWriter writer = build();
			writer.Execute(insertCities("Paris", null, "Lyon", null));
			ActionsList delete = new ActionsList(null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				delete.Add(new DeleteNodeAction(nodeSet, nodeSet.FindNode(fr, t), t), t);

			writer.Execute(delete);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				// Deleting FR alone removes both its cities.
				Assert.Empty(country.GetAllNodes(t));
				Assert.Empty(city.GetAllNodes(t));
			}
		}

		[Fact]
		public void AsyncBatchThatFailsReportsItsErrorAndTheNextBatchStillRuns()
		{
			LocalWriter writer = build();
			EndActionListArgs failed = null, done = null;
			ManualResetEvent failedSeen = new ManualResetEvent(false), doneSeen = new ManualResetEvent(false);

			// A text where the rank number is expected fails with an error of no application type.
			writer.ExecuteAsync(insertCities("Lyon", "x"), (source, args) => { failed = args; failedSeen.Set(); });
			// The second batch is queued right after the first; each callback stores its arguments
			// and sets its event, so the test waits up to 10 s for each.
			writer.ExecuteAsync(insertCities("Paris", null), (source, args) => { done = args; doneSeen.Set(); });

			Assert.True(failedSeen.WaitOne(10000));
			Assert.NotNull(failed.Error);
			Assert.True(doneSeen.WaitOne(10000));
			Assert.Null(done.Error);
			// Only Paris exists: nothing of the failed batch was kept.
			Assert.Equal(new[] { "Paris" }, new List<string>(cities().Keys));
		}

		[Fact]
		public void NodeDeletedAndReinsertedWithTheSameKeyInOneBatchIsFoundAfterCommit()
		{
			LocalWriter writer = build();
			ActionsList actions = new ActionsList(null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				// In one batch FR is deleted and a new country is inserted with the same key FR.
				actions.Add(new DeleteNodeAction(nodeSet, nodeSet.FindNode(fr, t), t), t);
				actions.Add(new InsertTreeNodeAction(country, NodeGuid.GetDetached(country), NodeGuid.Get(nodeSet.Root, t), "FR",
					new List<FieldValue>(), new List<StateNodeGuid>()), t);
			}

			writer.Execute(actions);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				TreeNode found = nodeSet.Root.Child(country.GetParentRelation(t), "FR", t);
				Assert.NotNull(found);
				// The node found by key FR is the new one, with a Guid of its own.
				Assert.NotEqual(fr, found.Guid);
			}
		}

		[Fact]
		public void RecordMovedPastTheLastPlaceTakesTheLastPlace()
		{
			LocalWriter writer = build();
			writer.Execute(insertCities("Paris", null, "Lyon", null, "Nice", null));
			ActionsList move = new ActionsList(null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				move.Add(new UpdateTreeKeyNodeAction(nodeSet, nodeSet.FindNode(fr, t).Child(city.GetParentRelation(t), 1, t), 4, t), t);

			writer.Execute(move);

			// Number 4 is one past the last of the three, so Paris takes number 3 and leaves no gap.
			Dictionary<string, object> result = cities();
			Assert.Equal(1, result["Lyon"]);
			Assert.Equal(2, result["Nice"]);
			Assert.Equal(3, result["Paris"]);

			// The same for a rank field: countries FR, BE and DE in that order, FR moved to 4.
			RankField order;
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				// A rank field Order is added to Country and FR takes 1.
				order = new RankField(country, t, "Order");
				nodeSet.FindNode(fr, t).SetValue(order, 1, t);
				t.Commit();
			}
			ActionsList actions = new ActionsList(null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				foreach (string code in new[] { "BE", "DE" })
					actions.Add(new InsertTreeNodeAction(country, NodeGuid.GetDetached(country), NodeGuid.Get(nodeSet.Root, t), code, new List<FieldValue>(), new List<StateNodeGuid>()), t);
				// The two inserts precede the update in the same batch, so FR's 4 is one past the
				// last of three countries.
				actions.Add(new UpdateFieldNodeAction(nodeSet.FindNode(fr, t), new FieldValue(order, 4), t), t);
			}

			writer.Execute(actions);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.Equal(3, nodeSet.FindNode(fr, t).GetValue(order, t));
		}

		[Fact]
		public void ViolatingBatchIsRolledBackWhole()
		{
			LocalWriter writer = build();
			writer.Execute(insertCities("Paris", null));

			// A name over 8 letters, then a number below 1, each refuse the whole batch.
			Assert.ThrowsAny<ConstraintException>(() => writer.Execute(insertCities("Lyon", null, "Marseille-la-Longue", null)));
			Assert.ThrowsAny<ConstraintException>(() => writer.Execute(insertCities("Lyon", null, "Nice", 0)));

			// Only Paris remains: Lyon, valid by itself, was refused with each batch.
			Assert.Equal(new[] { "Paris" }, new List<string>(cities().Keys));
		}
	}
}
