/*
 * Builds a node set with one Country kind, wraps it in a writable node set and checks that
 * GraphicPropertyComparer sorts converted properties so the columns the grid shows come first, in
 * the grid's order. The comparer gets both the writable node set, through which each property was
 * converted, and the dictionary of shown columns.
 */
using System.Collections.Generic;
using ExternalFunctions;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using Column = Norrizo.Ralvivia.ClientControls.Column;
using IColumn = Norrizo.Ralvivia.RuleSetProcessor.IColumn;
using ISubVertex = Norrizo.Ralvivia.RuleSetProcessor.ISubVertex;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Ralvivia.Tests
{
	public class GraphicPropertyComparerTests
	{
		// Country (key Code) has the fields Population, Area, Rank and Seats; the grid shows Area, then
		// Population. Pasted properties are handled in the grid's order, then those it does not show.
		[Fact]
		public void PropertiesSortInTheGridsOrderThenThoseItDoesNotShow()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			IntField population, area, rank, seats;
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				population = new IntField(country, t, "Population");
				area = new IntField(country, t, "Area");
				rank = new IntField(country, t, "Rank");
				seats = new IntField(country, t, "Seats");
				t.CheckConstraints();
				t.Commit();
			}
			W.WritableNodeSet writable = new W.WritableNodeSet(new LocalWriter(nodeSet));
			// Only the keys carry the order here: each is a column whose KindFeature is the data
			// field, Area added before Population; the sub-vertex values stay null.
			Dictionary<IColumn, ISubVertex> shown = new Dictionary<IColumn, ISubVertex>
			{
				{ new Column { KindFeature = area }, null },
				{ new Column { KindFeature = population }, null },
			};
			List<W.Property> properties = new List<W.Property> { writable.Convert(rank), writable.Convert(seats), writable.Convert(population), writable.Convert(area) };

			// The list starts as Rank, Seats, Population, Area, so the sort has to move the two
			// shown fields ahead of the unshown ones.
			properties.Sort(new GraphicPropertyComparer(writable, shown));

			// Only the first two places are asserted; the relative order of Rank and Seats after
			// them is left unchecked.
			Assert.Equal(new[] { writable.Convert(area), writable.Convert(population) }, properties.GetRange(0, 2));
		}
	}
}
