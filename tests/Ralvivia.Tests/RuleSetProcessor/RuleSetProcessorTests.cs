/*
 * Opens the empty solution as the server does, a TypedRuleSet over a LocalWriter with rule-set
 * listeners plugged, and checks what rule-set edits do to the data node set, the way explorers,
 * the business logic, labels and icons. The empty solution is built once per run by the lazy field
 * and saved to a temporary folder; open reads a new copy from it for each test, so tests share no
 * node set. Most tests edit the rule set in WritableUsableTransaction blocks, commit, then read
 * the outcome in a ReadableUsableTransaction; some write data directly with a node set
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Xunit;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;
using DataHeapNode = Norrizo.Ralvivia.Data.HeapNode;
using BroadcastWayExplorer = Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer.BroadcastWayExplorer;
using VtvWayExplorer = Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer.VtvWayExplorer;
using VtvVertex = Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer.VtvVertex;

namespace Ralvivia.Tests
{
	public class RuleSetProcessorTests
	{
		// EmptySolution.Build() takes minutes under Mono: it is built once, saved as
		// <version>.emptyNodeSet.gz and each test reads its own copy back through GetEmptyNodeSet.
		static readonly Lazy<string[]> built = new Lazy<string[]>(() =>
		{
			// Only the version and folder are kept by the lazy value; the built node set itself is
			// not reused.
			NodeSet nodeSet = EmptySolution.Build();
			// A folder named by a new Guid under the temp path keeps separate runs apart.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			string version;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				// Checked before saving, so a build lacking Role fails the first test that asks
				// for built.Value.
				Assert.NotNull(nodeSet.FindKind("Role", t));
				version = RuleSetTools.GetRuleSetVersion(nodeSet, t);
			}
			ComNodeSet.Save(nodeSet, Path.Combine(folder, version + ".emptyNodeSet.gz"));
			// Callers read index 0 as the version and index 1 as the folder.
			return new[] { version, folder };
		});

		// The empty solution opened as the server opens it, with the rule-set listeners plugged.
		static TypedRuleSet open(out RuleSetListeners listeners)
		{
			// Each call loads a separate copy from the saved file.
			NodeSet nodeSet = RuleSetTools.GetEmptyNodeSet(built.Value[0], built.Value[1], true, null);
			WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet));
			// The parser is attached to the writable node set before the rule set and the
			// listeners are built on it.
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			TypedRuleSet ruleSet = new TypedRuleSet(writableNodeSet, null);
			// The returned listeners give the tests the root initializer, way processor and server
			// addons.
			listeners = RuleSetListeners.PlugServerModifier(ruleSet, ApplicationType.Server, ServerMode.NewSolution, true);
			return ruleSet;
		}

		[Fact]
		public void EmptySolutionIsBuiltAndLoadedBackFromItsFile()
		{
			NodeSet loaded = RuleSetTools.GetEmptyNodeSet(built.Value[0], built.Value[1], true, null);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(loaded))
				Assert.NotNull(loaded.FindKind("Role", t));
			// A missing file of another version is no empty solution to build from code.
			Assert.Throws<ArgumentException>(() => RuleSetTools.GetEmptyNodeSet("1999-01-01.0", built.Value[1], true, null));
		}

		[Fact]
		public void ClassAddedToTheRuleSetGetsItsDataKindAndLosesItOnDelete()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			BaseStringTreeKind planet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Planet is inserted under the root kind; after commit the data node set holds a
				// kind of that name.
				planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.True(nodeSet.ContainsKind("Planet", t));
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Deleting the rule-set kind and committing removes the data kind too.
				planet.Delete();
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.False(nodeSet.ContainsKind("Planet", t));
		}

		[Fact]
		public void IntFieldWithoutBoundsTakesNegativeValues()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				// No bounds are given for Temperature, so -60 has to pass the data check below.
				planet.PropertyGroup(ruleSet.Root.Config).InsertIntField("Temperature", true, "null");
				t.Commit();
			}
			// A data edit, whose values are checked against their fields' bounds.
			using (Transaction t = nodeSet.CreateTransaction((DataHeapNode)null))
			{
				Norrizo.Ralvivia.Data.Kind planet = nodeSet.FindKind("Planet", t);
				// The field is found through the data kind's Fields; CheckConstraints would throw
				// if -60 broke a bound.
				new Norrizo.Ralvivia.Data.TreeNode((Norrizo.Ralvivia.Data.TreeKind)planet, nodeSet.Root, "Mars", t).SetValue(planet.Fields["Temperature", t], -60, t);
				t.CheckConstraints();
				t.Commit();
			}
		}

		[Fact]
		public void InitWaysNamesTheNodesOfAKindAddedSinceTheLastInit()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// The name formula is the literal "World" for each Planet node.
				ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root).NodeNameFormula = "\"World\"";
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// InitWaysClick runs after the kind is committed, so the baptizer knows the
				// formula for nodes inserted later.
				ruleSet.Root.InitWaysClick();
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				Node mars = new Norrizo.Ralvivia.Data.TreeNode((Norrizo.Ralvivia.Data.TreeKind)nodeSet.FindKind("Planet", t), nodeSet.Root, "Mars", t);
				// The node is named within its still uncommitted transaction.
				Assert.Equal("World", nodeSet.NodeBaptizer.GetNodeName(mars, t));
			}
		}

		[Fact]
		public void GuiWayExplorerBuildsTheWaysOfARole()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				Role role = null;
				foreach (Node node in nodeSet.FindKind("Role", t).GetAllNodes(t))
					if (ruleSet.Role(node.Guid).Name == "Administrator") role = ruleSet.Role(node.Guid);
				GuiWayExplorer explorer = new GuiWayExplorer(role);
				// Init runs before Build, both inside the read transaction; Build takes the
				// listeners' label baptizer and is told to throw on error.
				explorer.Init(t);
				explorer.Build(listeners.RootInitializer.NodeLabelBaptizer, ErrorBehavior.ThrowError, false);
				Assert.NotNull(explorer.StartVertex);
				Assert.NotEmpty(explorer.Edges);
			}
		}

		/// <summary>
		/// Returns the first role node whose baptizer name equals name, or null when none does.
		/// </summary>
		static DataHeapNode roleNamed(NodeSet nodeSet, string name, BaseTransaction t)
		{
			foreach (Node node in nodeSet.FindKind("Role", t).GetAllNodes(t))
				if (nodeSet.NodeBaptizer.GetNodeName(node, t) == name) return (DataHeapNode)node;
			return null;
		}

		[Fact]
		public void SystemStartSendsItsInfoMessageToTheRoles()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			List<ServerMessageAction> sent = new List<ServerMessageAction>();
			// Messages the business logic sends arrive as warnings on the writer.
			ruleSet.WritableNodeSet.Writer.NodeChangeEvents.OnWarningReceived += (sender, args) => sent.Add(args.MessageAction);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Body, title and addressees are expressions: two quoted literals and
				// Role.GetAllNodes.
				ruleSet.Global.SystemIncomingEvent.SystemStart.IncomingEvent.InsertInfoMessage("\"Started\"", "\"Server\"", "Role.GetAllNodes");
				t.Commit();
			}
			// Actions are parsed on Init: the rule set's InitBusinessLogic trigger runs it again.
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// The actions are parsed on this re-init, after the message was committed.
				ruleSet.Root.InitBusinessLogicClick();
				t.Commit();
			}
			// The start event is sent by hand with the listeners' server addons; exactly one
			// message must arrive.
			listeners.RootInitializer.BusinessLogicProcessor.SendSystemIncomingEvent(ruleSet.Global.SystemIncomingEvent.SystemStart, listeners.ServerAddons, null);
			ServerMessageAction message = Assert.Single(sent);
			Assert.Equal("Server", message.ServerMessageTitle);
			Assert.Equal("Started", message.ServerMessageBody);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.Contains(roleNamed(nodeSet, "Administrator", t), message.Adressees);
		}

		[Fact]
		public void ParseErrorOfAnActionTellsItsNodeAndFieldAndWhere()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			InfoMessage info;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// The text expression ends in a dangling + and cannot parse.
				info = ruleSet.Global.SystemIncomingEvent.SystemStart.IncomingEvent.InsertInfoMessage("\"Started\" +", "\"Server\"", "Role.GetAllNodes");
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				// InitOutgoingActions parses the actions and is told to throw on the first error.
				ParsingException e = Assert.Throws<SyntacticParsingException>(() => listeners.RootInitializer.BusinessLogicProcessor.InitOutgoingActions(ErrorBehavior.ThrowError, t));
				// The message names the action node and the MessageText field, then the place:
				// "Started" with its quotes, a space and + take 11 characters, so the error is at
				// column 12, just past the end.
				Assert.StartsWith(string.Format(Resources.NodeExpressionParsingFailedMessage, info.Node.Node_, "MessageText") + " Expression error at line 1, column 12:", e.Message);
			}
		}

		[Fact]
		public void SavedSolutionWithAnSqlArgumentBoundToAStateFailsToOpen()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				// Orbits is a state of Planet, then passed as the @orbits argument of an SQL
				// procedure on Planet.
				Norrizo.Ralvivia.TypedRuleSet.State orbits = planet.PropertyGroup(ruleSet.Root.Config).InsertState("Orbits", true, null, planet, "");
				ruleSet.Root.Config.InsertSqlService("Sky", "server", "sky", "login", "password").InsertSqlProcedureNonQuery("Observe", planet, "observe").InsertSqlArgument("Orbits", "@orbits", orbits);
				t.Commit();
			}
			// Saved next to the empty solution under a new name and loaded back with constraints
			// off.
			string path = Path.Combine(built.Value[1], Guid.NewGuid() + ".xml.gz");
			ComNodeSet.Save(nodeSet, path);
			WritableNodeSet reopened = new WritableNodeSet(new LocalWriter(ComNodeSet.Load(path, ConstraintsMode.None)));
			// The reopened node set gets its own parser, as in open.
			reopened.ExpressionParser = new ExpressionParser(reopened);
			// The business logic takes no state as a procedure argument: the opening fails rather
			// than giving listeners whose business logic was left half set up.
			Assert.Throws<RuleSetProcessorException>(() => RuleSetListeners.PlugServerModifier(new TypedRuleSet(reopened, null), ApplicationType.Server, ServerMode.NewSolution, true));
		}

		[Fact]
		public void NodeLabelBaptizerLabelsTheNodesOfTheNodeSet()
		{
			RuleSetListeners listeners;
			NodeSet nodeSet = open(out listeners).WritableNodeSet.NodeSet;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				DataHeapNode administrator = roleNamed(nodeSet, "Administrator", t);
				Assert.NotNull(administrator);
				// Labels as the administrator sees them: its own name for the role node, Reference
				// data for the root.
				Assert.Equal("Administrator", nodeSet.NodeBaptizer.GetNodeLabel(administrator, administrator, t));
				Assert.Equal("Reference data", nodeSet.NodeBaptizer.GetNodeLabel(administrator, nodeSet.Root, t));
			}
		}

		[Fact]
		public void BroadcastWayExplorerTellsWhichRolesReachWhichNodes()
		{
			RuleSetListeners listeners;
			NodeSet nodeSet = open(out listeners).WritableNodeSet.NodeSet;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				DataHeapNode administrator = roleNamed(nodeSet, "Administrator", t), webServer = roleNamed(nodeSet, "WebServer", t);
				BroadcastWayExplorer explorer = listeners.RootInitializer.BroadcastWayExplorer;
				// Both calls use LazyLoadingMode.Off and the same explorer from the listeners.
				IndexedCollection<Node> reachedByAdministrator = explorer.GetReachableNodesOfRole(nodeSet, administrator, LazyLoadingMode.Off, t);
				IndexedCollection<Node> reachedByWebServer = explorer.GetReachableNodesOfRole(nodeSet, webServer, LazyLoadingMode.Off, t);
				// The administrator walks the whole structure; the web server sees its own role only.
				Assert.Contains(webServer, reachedByWebServer);
				Assert.DoesNotContain(administrator, reachedByWebServer);
				Assert.Contains(administrator, reachedByAdministrator);
				// Each node the web server reaches is reached by the administrator as well.
				foreach (Node node in reachedByWebServer)
					Assert.Contains(node, reachedByAdministrator);
			}
		}

		[Fact]
		public void ApplyingOfInheritanceReachesTheParentLayersButNotTheRootLayer()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			BaseStringTreeKind planet;
			// iRoot already exists and is only looked up; Middle is inserted under it and Bottom
			// under Middle.
			InheritanceLayer root = ruleSet.Root.Config.InheritanceLayer("iRoot"), middle, bottom;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				middle = ruleSet.Root.Config.InsertInheritanceLayer("Middle", root);
				bottom = ruleSet.Root.Config.InsertInheritanceLayer("Bottom", middle);
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Only Bottom is asked for the applying; the asserts below show Middle gets one
				// while iRoot does not.
				bottom.InsertApplyingOfInheritance(planet);
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				Assert.NotNull(bottom.ApplyingOfInheritance(planet));
				Assert.NotNull(middle.ApplyingOfInheritance(planet));
				Assert.Null(root.ApplyingOfInheritance(planet));
			}
			// The root layer takes none: its own insert is refused with the rule-set error.
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
				Assert.Throws<RuleSetProcessorException>(() => root.InsertApplyingOfInheritance(planet));
		}

		[Fact]
		public void HeapInsertKeepsItsContributorNodeWhenTheTargetKindChanges()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			InsertingOutgoingNodeAction action;
			BaseHeapKind memo;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				BaseHeapKind note = ruleSet.Root.Config.InsertBaseHeapKind("Note");
				memo = ruleSet.Root.Config.InsertBaseHeapKind("Memo");
				action = ruleSet.Global.SystemIncomingEvent.SystemStart.IncomingEvent.InsertInsertingOutgoingNodeAction(note);
				// If the new outgoing action already holds an InsertingHeapNodeAction it is
				// reused, otherwise one is inserted; either way ContributorNode is set to
				// sourceRoot.
				InsertingHeapNodeAction insert = action.TypedNodeAction as InsertingHeapNodeAction ?? action.InsertInsertingHeapNodeAction("sourceRoot");
				insert.ContributorNode = "sourceRoot";
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// The target kind changes from Note to Memo in a later transaction.
				action.TargetKind = memo;
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.Equal("sourceRoot", Assert.IsType<InsertingHeapNodeAction>(action.TypedNodeAction).ContributorNode);
		}

		[Fact]
		public void KindContributesToAHeapKindThatInheritanceLayersFeed()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			BaseStringTreeKind planet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				t.Commit();
			}
			// The mode prefixes are contributed by the inheritance layers: the new kind's link is
			// checked against those other contributors.
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				ruleSet.Global.Kind.ModePrefix.InsertContributionLink(planet.DsetaClass);
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				Assert.NotNull(ruleSet.Global.Kind.ModePrefix.ContributionLink(planet.DsetaClass));
		}

		[Fact]
		public void ReferenceEdgesAreDuplicatedAtEveryLevelAndRemovedWaysLoseTheirVertices()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			BaseStringTreeKind planet, moon, crater;
			WayVertex planets;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				moon = ruleSet.Root.Config.InsertBaseStringTreeKind("Moon", planet);
				crater = ruleSet.Root.Config.InsertBaseStringTreeKind("Crater", moon);
				t.Commit();
			}
			// A way of three levels under the synthesis category, and a gui vertex referencing it.
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// The synthesis category vertex; three way vertices chain under it, each path
				// extending its parent's.
				WayVertex category = ruleSet.Global.Kind.Root.WayVertex("AppliArchitect.Synthesis_Kind");
				planets = planet.InsertWayVertex("Planets");
				planets.InsertPreviousEdge(category, "");
				WayVertex moons = moon.InsertWayVertex("Planets.Moon");
				moons.InsertPreviousEdge(planets, "");
				crater.InsertWayVertex("Planets.Moon.Crater").InsertPreviousEdge(moons, "");
				// The gui vertex references planets and hangs off the category as well.
				planet.InsertGuiVertex("PlanetsGui", planets).InsertPreviousEdge(category, "");
				t.Commit();
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Duplicating from the Planet gui vertex gives Moon and Crater one gui vertex
				// each, the way path with _GUI appended.
				planet.GuiVertices[0].DuplicateNextReferenceEdgesClick();
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				Assert.Equal("Planets.Moon_GUI", Assert.Single(moon.GuiVertices).Path);
				Assert.Equal("Planets.Moon.Crater_GUI", Assert.Single(crater.GuiVertices).Path);
			}
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				// Removing the top way vertex takes the way vertices of all three levels with it.
				new Norrizo.Ralvivia.RuleSetProcessor.WayBuilder(ruleSet, listeners.WayProcessor).RemoveWays(planets);
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				Assert.Empty(planet.WayVertices);
				Assert.Empty(moon.WayVertices);
				Assert.Empty(crater.WayVertices);
			}
		}

		[Fact]
		public void SynthesisViewOffersAStringFieldEveryEditorButTheExpressionEditor()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			Norrizo.Ralvivia.TypedRuleSet.StringField nickname;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				nickname = planet.PropertyGroup(ruleSet.Root.Config).InsertStringField("Nickname", true, "null");
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				// The Architect role is found by node name and wrapped by the typed rule set.
				Role architect = ruleSet.Role(roleNamed(nodeSet, "Architect", t).Guid);
				GuiWayExplorer explorer = new GuiWayExplorer(architect);
				explorer.Init(t);
				explorer.Build(listeners.RootInitializer.NodeLabelBaptizer, ErrorBehavior.ThrowError, false);
				// The editor column of the string field view on the synthesis way, asked for its choices.
				var property = explorer.Vertices.First(vertex => vertex.VertexPath == "Synthesis.Kind.PropertyGroup.Property");
				// The column whose kind feature code is NodeEditor carries the selector that lists
				// the editors.
				var editorColumn = property.GetGuiView(nickname.Node.Kind, t).ConfigColumns(t).First(column => column.KindFeature != null && column.KindFeature.GetCode(t) == "NodeEditor");
				// The choices are asked for the nickname field's node, seen from the architect's
				// heap node.
				var choices = editorColumn.NodeSelector.Select(nickname.Node, architect.HeapNode, t);
				Assert.NotEmpty(choices);
				// The Expression editor is left out of the choices for a string field.
				Assert.DoesNotContain(choices, choice => ruleSet.Editor(choice).Code == "Expression");
			}
		}

		[Fact]
		public void TreeIconsKeepTheLoadingAndErrorImagesAfterARebuild()
		{
			RuleSetListeners listeners;
			NodeSet nodeSet = open(out listeners).WritableNodeSet.NodeSet;
			using (TreeViewIconManager icons = new TreeViewIconManager(listeners.RootInitializer.IconProcessor))
			{
				// Init with the small size fills the image list before the garbage passes.
				icons.Init(GuiSize.Small);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				{
					// Garbage runs with true and then false; the loading and error images must
					// survive both passes.
					icons.Garbage(true, t);
					icons.Garbage(false, t);
				}
				Assert.True(icons.ImageList.Images.ContainsKey(icons.GetLoading00Key()));
				Assert.True(icons.ImageList.Images.ContainsKey(icons.GetErrorKey()));
			}
		}

		[Fact]
		public void VtvVertexListsEveryCombinationOfTheFinalModesOfItsMandatoryComponents()
		{
			RuleSetListeners listeners;
			TypedRuleSet ruleSet = open(out listeners);
			NodeSet nodeSet = ruleSet.WritableNodeSet.NodeSet;
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				BaseStringTreeKind planet = ruleSet.Root.Config.InsertBaseStringTreeKind("Planet", ruleSet.Global.Kind.Root);
				ruleSet.Root.Config.InsertBaseMandatoryOnlyKind("Sky", planet);
				ruleSet.Root.Config.InsertBaseMandatoryOnlyKind("Soil", planet);
				// The start vertex leads to the planets alone, through the kinds of a category way:
				// the explorer throws on the empty solution's own ways.
				WayVertex way = ruleSet.Global.Kind.Role.WayVertex("StartVertex");
				// The edges are copied to a list so the loop does not walk NextEdges while link
				// nodes are deleted.
				foreach (Edge edge in new List<Edge>(way.NextEdges)) edge.LinkNode.Delete();
				foreach (Norrizo.Ralvivia.TypedRuleSet.Kind kind in new Norrizo.Ralvivia.TypedRuleSet.Kind[] { ruleSet.Global.Kind.AppliArchitect, ruleSet.Global.Kind.Root, planet })
				{
					// Each kind gets a vertex coded kind.Code + "Way" chained after the previous
					// one: start, AppliArchitect, Root, then Planet.
					WayVertex next = kind.InsertWayVertex(kind.Code + "Way");
					next.InsertPreviousEdge(way, "");
					way = next;
				}
				t.Commit();
			}
			// Two final modes for each mandatory component, added to the node set directly: a mode
			// only kind inserted through the rule set sets its parent kind again and again until
			// the business logic stack overflows.
			using (Transaction t = nodeSet.CreateTransaction((DataHeapNode)null))
			{
				foreach (string code in new[] { "Sky1", "Sky2", "Soil1", "Soil2" })
					new Norrizo.Ralvivia.Data.OnlyKind(nodeSet, t, code, KindType.Mode).AddCoreKind(nodeSet.FindKind(code.TrimEnd('1', '2'), t), t);
				t.Commit();
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
			{
				VtvVertex planets = null;
				// The Planet vertex is chosen by its core kind among all the explorer's vertices.
				foreach (VtvVertex vertex in new VtvWayExplorer(ruleSet, ErrorBehavior.ThrowError, t).Vertices)
					if (vertex.CoreKind == nodeSet.FindKind("Planet", t)) planets = vertex;
				// Each of the 2 x 2 combinations holds one mode of each component.
				List<List<Norrizo.Ralvivia.Data.OnlyKind>> combinations = Assert.Single(planets.MandatoryKindListsByFinalKind.Values);
				// Two modes of Sky times two of Soil give four lists, each holding two kinds.
				Assert.Equal(4, combinations.Count);
				Assert.All(combinations, combination => Assert.Equal(2, combination.Count));
			}
		}
	}
}
