/*
 * Builds ways in a typed rule set under the AppliArchitect start point. The constructor resolves
 * the start vertex and the AppliArchitect vertex, hides the next vertex on the edge between them,
 * and inserts a "Meaningless" text style. Constructing an instance therefore modifies the rule
 * set. The CreateWay overloads all end in the four-argument one, which creates a way vertex on a
 * kind and links it to a previous vertex. CreateSubCategory and CreateConfigCategory build
 * category vertices on top of it.
 */
namespace Norrizo.Ralvivia.RuleSetProcessor
{
	using System;
	using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet;

    class WayBuilderTools
    {
        public const string ArchitectInheritanceLayerPath = "AppliArchitect.Root_C";

        public readonly TypedRuleSet RuleSet;

        public readonly Norrizo.Ralvivia.TypedRuleSet.Vertex appliArchitectVertex;
        internal readonly Norrizo.Ralvivia.TypedRuleSet.WayVertex startVertex;
        internal Norrizo.Ralvivia.TypedRuleSet.TextStyle meaninglessTextStyle;

        public WayBuilderTools(TypedRuleSet ruleSet)
        {
            this.RuleSet = ruleSet;

            // The edge found from the start vertex into the AppliArchitect vertex gets
            // IsNextVertexHidden set.
            startVertex = WayProcessor.GetStartVertex(ruleSet);
            appliArchitectVertex = WayProcessor.GetStartPointVertex(ruleSet.Global.Kind.AppliArchitect);

            Norrizo.Ralvivia.TypedRuleSet.Edge startEdge = appliArchitectVertex.PreviousEdge(startVertex);
            startEdge.IsNextVertexHidden = true;

			// Inserted into the rule set root on every construction, styled dark slate gray and
			// italic.
			meaninglessTextStyle = RuleSet.Root.InsertTextStyle("Meaningless");
			meaninglessTextStyle.ForegroundColor = this.RuleSet.Global.Color.DarkSlateGray;
			meaninglessTextStyle.FontStyle = this.RuleSet.Global.FontStyle.Italic;
        }

        /// <summary>
        /// Create a way in AppliArchitect
        /// </summary>
        /// <param name="previous">AppliArchitect</param>
        /// <param name="kind">Kind to add in this way</param>
        /// <returns>New node</returns>
        public Norrizo.Ralvivia.TypedRuleSet.WayVertex CreateWay(
            Norrizo.Ralvivia.TypedRuleSet.Vertex previous, 
            Norrizo.Ralvivia.TypedRuleSet.Kind kind)
        {
            // The default path appends the kind code to the previous vertex's path, e.g. previous
            // path "A.B" and kind code "K" give "A.B.K".
            return CreateWay(previous, kind, previous.Path + "." + kind.Code);
        }

        /// <summary>
        /// Create a way in AppliArchitect
        /// </summary>
        /// <param name="previous">AppliArchitect</param>
        /// <param name="kind">Kind to add in this way</param>
        /// <param name="path">Path for designer</param>
        /// <returns>New node</returns>
        public Norrizo.Ralvivia.TypedRuleSet.WayVertex CreateWay(
            Norrizo.Ralvivia.TypedRuleSet.Vertex previous,
            Norrizo.Ralvivia.TypedRuleSet.Kind kind,
            string path)
        {
            // Without a version argument the edge gets an empty version string.
            return CreateWay(previous, kind, path, "");
        }

        /// <summary>
        /// Create a way in AppliArchitect
        /// </summary>
        /// <param name="previous">AppliArchitect</param>
        /// <param name="kind">Kind to add in this way</param>
        /// <param name="path">Path for designer</param>
        /// <param name="version">Version of the new edge</param>
        /// <returns>New node</returns>
        public Norrizo.Ralvivia.TypedRuleSet.WayVertex CreateWay(
            Norrizo.Ralvivia.TypedRuleSet.Vertex previous,
            Norrizo.Ralvivia.TypedRuleSet.Kind kind,
            string path,
            string version)
        {
            // The vertex is created on the kind first, then attached to the previous vertex
            // through a new previous edge.
            Norrizo.Ralvivia.TypedRuleSet.WayVertex result =
                kind.InsertWayVertex(path);
            Norrizo.Ralvivia.TypedRuleSet.Edge new_edge =
                result.InsertPreviousEdge(previous, version);

            return result;
        }

        /// <summary>
        /// Returns the typed edge of the first previous edge only; a vertex with no previous edges
        /// raises IndexOutOfRangeException.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.TypedEdge GetEdge(Norrizo.Ralvivia.TypedRuleSet.Vertex vertex)
        {
            foreach (Norrizo.Ralvivia.TypedRuleSet.Edge edge in vertex.PreviousEdges)
            {
                return edge.TypedEdge;
            }
            throw new IndexOutOfRangeException();
        }

        /// <summary>
        /// Creates a Root-kind way directly under the AppliArchitect vertex. Its view shows the
        /// title as a quoted string with inner double quotes escaped, e.g. title a"b becomes
        /// "a\"b", and it uses the given icon.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.WayVertex CreateSubCategory(
            string path, string title, string version, Norrizo.Ralvivia.TypedRuleSet.Icon categoryIcon)
        {
            Norrizo.Ralvivia.TypedRuleSet.WayVertex categoryVertex =
                this.CreateWay(appliArchitectVertex, this.RuleSet.Global.Kind.Root, path, version);

            Norrizo.Ralvivia.TypedRuleSet.View view = categoryVertex.InsertView(this.RuleSet.Global.Kind.Root);
            view.AlternativeNodeLabel = "\"" + title.Replace("\"", "\\\"") + "\"";
            view.AlternativeNodeIcon = categoryIcon;

            return categoryVertex;
        }

        /// <summary>
        /// Adds a Config-kind way below the category, using the default path category path plus "."
        /// plus the Config kind code, and an empty version.
        /// </summary>
        public Norrizo.Ralvivia.TypedRuleSet.WayVertex CreateConfigCategory(Norrizo.Ralvivia.TypedRuleSet.WayVertex categoryVertex)
        {
            Norrizo.Ralvivia.TypedRuleSet.WayVertex confCategoryVertex =
                this.CreateWay(categoryVertex, this.RuleSet.Global.Kind.Config);

            return confCategoryVertex;
        }
    }
}
