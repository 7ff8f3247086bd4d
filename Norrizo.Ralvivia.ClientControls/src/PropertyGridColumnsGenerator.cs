/*
 * Builds the property-grid columns for a graph of sub-vertices that starts at a candidate vertex.
 * CreateColumns walks the graph depth-first from that vertex inside one read transaction,
 * attaching a new generator to each child vertex. It turns each vertex's configured columns into
 * Column, UniqueChildMergedViewColumn or OnlyInsertor objects, kept per vertex in
 * groupBoxContents. The nested GroupBoxContent then replaces each merged-view placeholder with
 * clones of the matching child box's columns. The result maps every remaining column to its
 * vertex, vertex by vertex in the candidate vertex's sorted subgraph order, leaving out boxes that
 * were merged into a parent. The candidate vertex must be set, through the constructor or
 * InitCandidateWayVertex, before CreateColumns is called.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Kind = Norrizo.Ralvivia.Data.Kind;
using OnlyKind = Norrizo.Ralvivia.Data.OnlyKind;
using KeyKind = Norrizo.Ralvivia.Data.KeyKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;

namespace Norrizo.Ralvivia.ClientControls
{
    /// <summary>
    /// This class provides the generator that will generate the columns for propertygrid
    /// </summary>
    public class PropertyGridColumnsGenerator : IColumnsGenerator, IPropertyGridColumnGenerator, IDisposable
    {

        #region fields

        /// <summary>
        /// The connection
        /// </summary>
        private IActiveConnection connection;
        /// <summary>
        /// The writable node set
        /// </summary>
        private WritableNodeSet.WritableNodeSet writableNodeSet;
        /// <summary>
        /// The W role
        /// </summary>
        private HeapNode wRole;
        /// <summary>
        /// The candidate vertex for generator
        /// </summary>
        private SubVertex candidateWayVertex;
        /// <summary>
        /// The node kind
        /// </summary>
        private Kind selectedNodeKind;
        /// <summary>
        /// The kind baptizer
        /// </summary>
        private IKindBaptizer kindBaptizer;
        /// <summary>
        /// The dictionary to assign to one vertex its content in column
        /// </summary>
        private Dictionary<SubVertex, GroupBoxContent> groupBoxContents = new Dictionary<SubVertex, GroupBoxContent>();
        
        /// <summary>
        /// Whether the generator has already been disposed
        /// </summary>
        bool isDisposed = false;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridColumnsGenerator"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <param name="candidateWayVertex">The candidate way vertex.</param>
        public PropertyGridColumnsGenerator(IActiveConnection connection, SubVertex candidateWayVertex)
        {
            // connection.RuleSet is read on the next line, so a null connection throws
            // NullReferenceException here, before any candidate vertex is stored.
            this.connection = connection;
            this.writableNodeSet = connection.RuleSet.WritableNodeSet;
            this.wRole = connection.WRole;
            this.kindBaptizer = connection.KindBaptizer;
            // The one-argument constructor passes null, which leaves the candidate vertex unset;
            // CreateColumns then throws ApplicationException until InitCandidateWayVertex supplies
            // one.
            initCandidateWayVertex(candidateWayVertex);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridColumnsGenerator"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public PropertyGridColumnsGenerator(IActiveConnection connection) : this(connection, null)
        {
        }

        /// <summary>
        /// Initializes the candidate way vertex.
        /// </summary>
        /// <param name="candidateWayVertex">The candidate way vertex.</param>
        private void initCandidateWayVertex(SubVertex candidateWayVertex)
        {
            // A null argument is ignored, so an already stored vertex stays in place; a non-null
            // one is stored and told through SetGenerator that this instance produces its columns.
            if (candidateWayVertex != null)
            {
                this.candidateWayVertex = candidateWayVertex;
                this.candidateWayVertex.SetGenerator(this);
            }
        }

        /// <summary>
        /// Initializes the candidate way vertex.
        /// </summary>
        /// <param name="candidateWayVertex">The candidate way vertex.</param>
        /// <exception cref="ArgumentNullException">candidateWayVertex is null</exception>
        public void InitCandidateWayVertex(ISubVertex candidateWayVertex)
        {
            // Unlike the private initializer, the public entry rejects null; the cast below throws
            // InvalidCastException if the given ISubVertex is not a SubVertex.
            if (candidateWayVertex == null)
            {
                throw new ArgumentNullException();
            }
            initCandidateWayVertex((SubVertex)candidateWayVertex);
        }

        /// <summary>
        /// Checks the candidate way vertex.
        /// </summary>
        /// <exception cref="ApplicationException">the candidate vertex has not been initialized</exception>
        private void checkCandidateWayVertex()
        {
            // Shared guard for CreateColumns and getSortedVerticesList, both of which read the
            // candidate vertex.
            if (candidateWayVertex == null)
            {
                throw new ApplicationException("the candidate vertex has not been initialized");
            }
        }


        #endregion

        #region public methods

        /// <summary>
        /// Create a generator
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <returns></returns>
        public IColumnsGenerator CreateGenerator(SubVertex vertex)
        {
            // Each child vertex gets its own generator on the same connection, but that generator
            // only serves as the child's attached generator; the columns of the whole subgraph
            // still go into this instance's groupBoxContents.
            return new PropertyGridColumnsGenerator(connection, vertex);

        }
        /// <summary>
        /// Creates the columns.
        /// </summary>
        /// <param name="selectedNodeKind">Kind of the selected node.</param>
        /// <returns></returns>
        public Dictionary<IColumn, ISubVertex> CreateColumns(Kind selectedNodeKind)
        {
            // Results from an earlier call are cleared, so calling CreateColumns twice does not
            // accumulate boxes.
            checkCandidateWayVertex();
            this.groupBoxContents.Clear();
            // Must be stored before the traversal, because storeViewColumns uses it as the
            // starting reference kind for its filtering.
            this.selectedNodeKind = selectedNodeKind;
            // One transaction covers both the traversal and the merge, and it is disposed when the
            // result is returned.
            using (var transaction = new Data.ReadableUsableTransaction(writableNodeSet.NodeSet))
            {
                followOneToOneWays(candidateWayVertex, transaction);
                return getPropertyGridColmuns(transaction);
            }
        }

        #endregion
        #region private methods

        #region algorithm which get the columns

        /// <summary>
        /// Recursive method that go through each wayvertex and link the columns
        /// </summary>
        /// <param name="currentVertex"></param>
        /// <param name="transaction"></param>
        private void followOneToOneWays(SubVertex currentVertex, BaseTransaction transaction)
        {
            // Sleep(0) gives up the rest of the time slice to other ready threads once for every
            // vertex visited.
            System.Threading.Thread.Sleep(0);
            // Pre-order: a vertex's own columns are stored before any of its children are visited,
            // so its box exists before the children's boxes.
            storeColumnsFromSubVertex(currentVertex, transaction);
            // Recursion depth equals the depth of the edge graph; there is no visited set, so a
            // vertex reached through several edges is processed once per edge.
            foreach (ISubEdge edge in currentVertex.NextEdges)
            {
                SubVertex vertex = (SubVertex)edge.NextVertex;
                IColumnsGenerator generator = CreateGenerator(vertex);
                vertex.SetGenerator(generator);
                followOneToOneWays(vertex, transaction);
                // Checked only after the child's whole subtree has been processed, so the insertor
                // column lands after the child's own view columns in the same box.
                if (vertex.NeedsOnlyInsertor(transaction))//If the vertex is only insertable
                {
                    // The insert and delete permissions and button labels come from the edge that
                    // leads to the vertex, not from the vertex itself.
                    OnlyInsertor col = new OnlyInsertor((WritableNodeSet.OnlyKind)vertex.Kind);
                    col.AllowInsert = edge.AllowInsert;
                    col.AllowDelete = edge.AllowDelete;
                    col.InsertLabel = edge.InsertButtonLabel;
                    col.DeleteLabel = edge.DeleteButtonLabel;
                    col.KindBaptizer = kindBaptizer; // pour afficher l'icone et la description d'un objet de type relation
                    // With a null config column the key holds only the vertex kind, for example
                    // "SubVertexKind[K]; ".
                    col.UniqueColumnKey = createAUniqueKey(vertex, col.OnlyKind.Kind_, null, transaction);
                    List<IColumn> vertexColums = new List<IColumn>() { col };
                    addVertexColmunsToDictionary(vertex, vertexColums);
                }
            }
        }

        /// <summary>
        /// Stores the columns of the vertex.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <param name="transaction">The transaction.</param>
        private void storeColumnsFromSubVertex(SubVertex vertex, BaseTransaction transaction)
        {
            // A vertex without a view adds no box here, though an OnlyInsertor can still create
            // one for it later; a vertex with a view always gets a box, even if every column is
            // filtered out.
            if (!vertex.HasView)
                return;
            List<IColumn> vertexColumns = new List<IColumn>();
            // Entries are keyed by usable kind; each one holds the config columns to turn into
            // grid columns for that kind.
            foreach (var colEntry in vertex.GetColumns(transaction))
            {
                var usableKind = colEntry.Key;
                // Columns of a usable kind are dropped only when storeViewColumns decides they do
                // not apply to the selected node kind.
                if (!storeViewColumns(usableKind, transaction))//n'est pas englobant
                    continue;
                foreach (var col in colEntry.Value)
                {
                    // Merged-view columns become placeholders resolved later by
                    // GroupBoxContent.mergeColumns; one with no adjacent merged-view vertex is
                    // dropped.
                    if (col.Category == Norrizo.Ralvivia.RuleSetProcessor.ColumnCategory.MergedView)
                    {
                        UniqueChildMergedViewColumn uniqueChild = new UniqueChildMergedViewColumn();
                        ISubVertex adjacentVertex = col.GetAdjacentMergedView(vertex);
                        if (adjacentVertex == null)
                        {
                            continue; ;
                        }
                        uniqueChild.VertexToMerge = (SubVertex)adjacentVertex;
                        uniqueChild.UsableKind = usableKind;
                        uniqueChild.KindToMerge = col.MergedViewKind(transaction);
                        uniqueChild.IsDisplayed = col.IsDisplayed;
                        vertexColumns.Add(uniqueChild);
                        continue;
                    }

                    IKindFeature kindFeature = col.KindFeature;

                    // Hidden columns are skipped only when they have a category; category None
                    // columns are kept even when hidden.
                    if (col.Category != ColumnCategory.None)
                        if (!col.IsDisplayed)
                            continue;

                    // A categorized column with no kind feature is skipped, so kindFeature is
                    // non-null in every branch below that dereferences it.
                    if (col.Category != ColumnCategory.None && kindFeature == null)
                        continue;

                    Column column = new Column();

                    // Picks the column's usable kind: if the entry kind is a kind of the feature's
                    // kind, the owner kind is used; if the feature's kind is a kind of the entry
                    // kind, that narrower feature kind is used; child-link columns use the most
                    // general common mode kind of the parenthood kind; all others use the common
                    // mode kind of the feature kind. For None, short-circuiting keeps the null
                    // feature from being read.
                    if (col.Category == ColumnCategory.None || colEntry.Key.Is(kindFeature.Kind, transaction))
                    {
                        column.UsableKind = col.OwnerKind; 
                    }
                    else if (kindFeature.Kind.Is(colEntry.Key, transaction))
                    {
                        column.UsableKind = kindFeature.Kind;
                    }
                    else if (col.Category == ColumnCategory.ChildLinkNodes)
                    {
                        // The cast throws InvalidCastException if a ChildLinkNodes feature is not
                        // a KeyKind.
                        column.UsableKind = ((KeyKind)kindFeature).ParenthoodKind.GetMostGeneralCommonModeKindWith(colEntry.Key, transaction);
                    }
                    else
                    {
                        column.UsableKind = kindFeature.Kind.GetMostGeneralCommonModeKindWith(colEntry.Key, transaction);
                    }
                    column.WritableNodeSet = this.writableNodeSet;
                    column.KindFeature = kindFeature;
                    column.SecondKeyKind = col.SecondKeyKind;
                    column.GetterExpressionCategory = col.GetterExpressionCategory;
                    column.GetterExpressionReturnedKind = col.GetterExpressionReturnedKind;
                    column.GetterExpressionCode = col.GetterExpressionCode;
                    column.Icon = col.Icon;
                    column.IsDisplayed = col.IsDisplayed;
                    column.IsDisplayedOnInsert = col.IsVisibleOnInsert;
                    column.DisplayingCondition = col.DisplayingCondition;
                    column.ParsedDisplayingCondition = col.ParsedDisplayingCondition;

                    column.Name = col.Name;
                    column.Header = col.Header;
                    column.Description = col.Description;
                    column.EditorCode = col.EditorCode;
                    column.NodeBaptizer = col.NodeBaptizer;
                    // True when an alternative label was parsed or at least one contributor label
                    // exists; the contributor collection must not be null.
                    column.UseColumnNodeBaptizer = (col.ParsedAlternativeNodeLabel != null)
                        || (col.ParsedContributorAlternativeNodeLabel.Count > 0);
                    column.NodeSelector = col.NodeSelector;
                    column.ComboBoxBehavior = col.ComboBoxBehavior;
                    column.DataTypeGetterSorter = col.DataTypeGetterSorter;
                    column.StyleSelector = col.StyleSelector;
                    column.ExpressionParser = col.Parser;
                    column.FormulaString = col.Formula;
                    // The config stores permissions, while the column stores the inverse,
                    // read-only flags.
                    column.ReadOnlyOnInsert = !col.AllowUpdateOnInsert;
                    column.ReadOnlyOnUpdate = !col.AllowUpdate;
                    column.TextAlignment = col.Alignment;
                    column.HeaderTextAlignment = col.HeaderAlignment;
                    column.TextBoxLinesCount = col.TextBoxLinesCount;
                    column.TextBoxMask = col.TextBoxMask;
                    column.Confirmation = col.Confirmation;
                    column.Format = col.Format;
                    column.ParsedFormula = col.ParsedFormula;

                    // Wrapping vertices are filled only for relation features; for any other
                    // feature the list stays empty.
                    column.WrappingWayVertices = getSubVertices(column, col);
                    column.KindDependantStyle = col.RsColumnStyle;
                    column.ShowIcon = col.ShowIcon;
                    column.AlphabeticalSorting = col.AlphabeticalSorting;
                    column.TextFilteringEnabled = col.TextFilteringEnabled;
                    // Built from the vertex kind and the config column's category, name and
                    // feature codes.
                    column.UniqueColumnKey = createAUniqueKey(vertex, column.UsableKind, col, transaction);
                    vertexColumns.Add(column);
                }
            }
            // Called even when the list is empty, so a vertex with a view always ends up with a
            // box.
            addVertexColmunsToDictionary(vertex, vertexColumns);
        }
        /// <summary>
        /// Creates the a unique key.
        /// </summary>
        /// <param name="subVertex">The sub vertex.</param>
        /// <param name="usableKind">Kind of the usable.</param>
        /// <param name="configColumn">The config column.</param>
        /// <param name="transaction">The transaction.</param>
        /// <returns></returns>
        private string createAUniqueKey(SubVertex subVertex, Kind usableKind, ConfigColumn configColumn, BaseTransaction transaction)
        {
            // Example: vertex kind code A, category C, name N and a feature F owned by kind K give
            // "SubVertexKind[A]; Category[C]; Name[N]; FeatureOwnerKind[K]; FeatureKind[F];".
            // Without a feature, the owner kind's string form is used instead.
            string result = "SubVertexKind[" + subVertex.Kind.Code + "]; ";
            if (configColumn != null)
            {
                string columnResult;
                if (configColumn.KindFeature != null)
                {
                    columnResult = "FeatureOwnerKind[" + configColumn.KindFeature.Kind.GetCode(transaction) +
                        "]; FeatureKind[" + configColumn.KindFeature.GetCode(transaction) + "];";
                }
                else
                    columnResult = "OwnerKind[" + configColumn.OwnerKind + "];";
                result = result + "Category[" + configColumn.Category + "]; Name[" + configColumn.Name + "]; " + columnResult;
            }

            return result;
        }
        /// <summary>
        /// Stores the view columns.
        /// </summary>
        /// <param name="usableKind">Kind of the usable.</param>
        /// <param name="transaction">The transaction.</param>
        private bool storeViewColumns(Kind usableKind, BaseTransaction transaction)
        {
            // An undecided (null) answer counts as true, so columns are dropped only on a definite
            // false.
            return storeViewColumnsAux(usableKind, usableKind.GetBaseKind(transaction), this.selectedNodeKind, transaction) ?? true;
        }

        /// <summary>
        /// Three-valued search. If the reference kind is a kind of the usable base kind, the answer
        /// is whether it is also a kind of the usable kind. Otherwise it descends into the
        /// constrained only-children of each child only kind's parent relation. Any true wins at
        /// once; a false found for one only child returns false before later only children are
        /// tried; null means nothing decided.
        /// </summary>
        private bool? storeViewColumnsAux(Kind usableKind, Kind usableBaseKind, Kind currentReferenceKind, BaseTransaction transaction)
        {
            if (currentReferenceKind.Is(usableBaseKind, transaction))
            {
                return currentReferenceKind.Is(usableKind, transaction);
            }

            foreach (OnlyKind onlyChild in currentReferenceKind.ChildOnlyKinds[transaction])
            {
                // Stays null when every constrained child is undecided, which lets the search move
                // on to the next only child.
                bool? isConcerned = null;
                foreach (OnlyKind onlyChild2 in currentReferenceKind.ChildConstraints.GetOnlyChildren(onlyChild.GetParentRelation(transaction), transaction))
                {
                    bool? result = storeViewColumnsAux(usableKind, usableBaseKind, onlyChild2, transaction);
                    if (result == true)
                    {
                        return true;
                    }
                    else if (result == false)
                    {
                        isConcerned = false;
                    }
                }

                // Example: children D1 returns false and D2 returns null, so isConcerned is false
                // and the whole search answers false.
                if (isConcerned == false)
                {
                    return false;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the vertex colmuns to dictionary.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <param name="vertexColumns">The vertex columns.</param>
        private void addVertexColmunsToDictionary(SubVertex vertex, List<IColumn> vertexColumns)
        {
            // The box is created lazily and then extended, so a vertex's view columns and a later
            // OnlyInsertor for it share one box, in that order.
            if (!this.groupBoxContents.ContainsKey(vertex))
            {
                this.groupBoxContents.Add(vertex, new GroupBoxContent(vertex, this.writableNodeSet));
            }
            this.groupBoxContents[vertex].AddColumns(vertexColumns);
        }

        /// <summary>
        /// Gets the property grid colmuns.
        /// </summary>
        /// <param name="transaction">The transaction.</param>
        /// <returns></returns>
        private Dictionary<IColumn, ISubVertex> getPropertyGridColmuns(BaseTransaction transaction)
        {
            // Merging happens inside GetFinalColumnsList, so every box is merged before the final
            // ordering.
            return GroupBoxContent.GetFinalColumnsList(groupBoxContents, getSortedVerticesList(), transaction);
        }

        private IEnumerable<SubVertex> getSortedVerticesList()
        {
            // Checked again because this method reads the candidate vertex directly.
            checkCandidateWayVertex();
            return candidateWayVertex.GetSortedSubGraph();
        }

        private List<ISubVertex> getSubVertices(Column columnControl, ConfigColumn column)
        {
            List<ISubVertex> result = new List<ISubVertex>();
            // Only relation features carry wrapping vertices; each GuiVertex is unwrapped to its
            // SubVertex.
            if (column.KindFeature is IKindRelation)
            {
                foreach (GuiVertex vertex in column.WrappingWayVertices)
                {
                    result.Add(vertex.SubVertex);
                }
            }
            return result;
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup, then tells the garbage collector not to finalize this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the group box contents.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released; the isDisposed flag makes a second Dispose
            // call skip disposing the boxes again.
            if (disposing)
            {
                // allow only one Dispose
                if (!isDisposed)
                {
                    // Free other state (managed objects).
                    foreach (GroupBoxContent obj in groupBoxContents.Values)
                    {
                        obj.Dispose();
                    }
                    groupBoxContents.Clear();
                }
                isDisposed = true;
            }
        }
        #endregion

        #endregion
        #region private class for merging algorithm
        /// <summary>
        /// This class stock the columns of each box container and act to merge it.
        /// </summary>
        private class GroupBoxContent : IDisposable
        {
            #region fields
            /// <summary>
            /// The vertex of the group box
            /// </summary>
            private readonly SubVertex vertex;
            /// <summary>
            /// The writable node set
            /// </summary>
            private WritableNodeSet.WritableNodeSet writableNodeSet;
            /// <summary>
            /// The columns list
            /// </summary>
            private List<IColumn> columns = new List<IColumn>();
            /// <summary>
            /// Set once this box's columns have been copied into a parent box; such boxes are left
            /// out of the final list.
            /// </summary>
            private bool hasBeenMerged = false;
            /// <summary>
            /// Set when mergeColumns has run for this box, so each box is merged once and a child
            /// is merged before its columns are copied.
            /// </summary>
            private bool mergeProcessDone = false;
            #endregion

            /// <summary>
            /// Initializes a new instance of the <see cref="GroupBoxContent"/> class.
            /// </summary>
            /// <param name="vertex">The vertex.</param>
            /// <param name="writableNodeSet">The writable node set.</param>
            public GroupBoxContent(SubVertex vertex, Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet)
            {
                // The node set is kept so that createClonedColumn can open its own read
                // transaction.
                this.vertex = vertex;
                this.writableNodeSet = writableNodeSet;
            }
            /// <summary>
            /// Adds the columns.
            /// </summary>
            /// <param name="newColumns">The new columns.</param>
            public void AddColumns(IEnumerable<IColumn> newColumns)
            {
                // Appends without removing duplicates; the order of calls decides the column order
                // in the box.
                this.columns.AddRange(newColumns);

            }

            /// <summary>
            /// Merges the columns.
            /// </summary>
            /// <param name="allGroupBoxes">All group boxes.</param>
            /// <param name="transaction">The transaction.</param>
            private void mergeColumns(Dictionary<SubVertex, GroupBoxContent> allGroupBoxes, BaseTransaction transaction)
            {
                // Rebuilds the column list: ordinary columns keep their place, and each
                // placeholder is replaced in place by clones of the matching child boxes' columns.
                // A placeholder whose target has no box, or that matches no child, disappears.
                List<IColumn> result = new List<IColumn>();

                foreach (IColumn column in columns)
                {
                    if (column is UniqueChildMergedViewColumn)
                    {
                        UniqueChildMergedViewColumn mergedViewColumn = (UniqueChildMergedViewColumn)column;
                        SubVertex vertexToMerge = (SubVertex)mergedViewColumn.VertexToMerge;
                        if (allGroupBoxes.ContainsKey(vertexToMerge))
                        {
                            foreach (ISubEdge edge in this.vertex.NextEdges)
                            {
                                SubVertex childVertex = (SubVertex)edge.NextVertex;
                                // A child matches when it has the same vertex path and kind as the
                                // target, so several children can each contribute columns.
                                if (childVertex.VertexPath == vertexToMerge.VertexPath && childVertex.Kind == vertexToMerge.Kind)
                                {
                                    if (allGroupBoxes.ContainsKey(childVertex))
                                    {
                                        // The original placeholder is reused when the child is the
                                        // target itself; otherwise a copy pointing to that child
                                        // is made, so the clones refer to the right vertex.
                                        UniqueChildMergedViewColumn newMergedViewColumn = mergedViewColumn;
                                        if (vertexToMerge != childVertex)
                                        {
                                            newMergedViewColumn = new UniqueChildMergedViewColumn();
                                            newMergedViewColumn.VertexToMerge = childVertex;
                                            newMergedViewColumn.UsableKind = mergedViewColumn.UsableKind;
                                            newMergedViewColumn.KindToMerge = mergedViewColumn.KindToMerge;
                                            newMergedViewColumn.IsDisplayed = mergedViewColumn.IsDisplayed;
                                        }
                                        GroupBoxContent childGroupBox = allGroupBoxes[childVertex];
                                        // The child is merged first, so its own placeholders are
                                        // already expanded and nested merged views are flattened
                                        // into this box.
                                        if (!childGroupBox.mergeProcessDone)
                                        {
                                            childGroupBox.mergeColumns(allGroupBoxes, transaction);
                                        }
                                        result.AddRange(createColumnsToMerge(childGroupBox, newMergedViewColumn, transaction));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        result.Add(column);
                    }
                }
                this.columns = result;

                mergeProcessDone = true;
            }

            /// <summary>
            /// Creates the columns to merge.
            /// </summary>
            /// <param name="groupBoxToMerge">The group box to merge.</param>
            /// <param name="mergedViewColumn">The merged view column.</param>
            /// <param name="transaction">The transaction.</param>
            /// <returns></returns>
            private List<IColumn> createColumnsToMerge(GroupBoxContent groupBoxToMerge, UniqueChildMergedViewColumn mergedViewColumn, BaseTransaction transaction)
            {
                // Rejected clones are skipped. The child box is marked merged even if no column
                // survived, so it vanishes from the final list either way.
                List<IColumn> result = new List<IColumn>();
                foreach (IColumn sourceColumn in groupBoxToMerge.columns)
                {
                    IColumn clonedColumn = createClonedColumn(sourceColumn, mergedViewColumn);
                    if (clonedColumn != null)
                    {
                        result.Add(clonedColumn);
                    }
                }
                groupBoxToMerge.hasBeenMerged = true;
                return result;
            }

            /// <summary>
            /// Creates the cloned column.
            /// </summary>
            /// <param name="sourceColumn">The source column.</param>
            /// <param name="mergedViewColumn">The merged view column.</param>
            /// <returns></returns>
            private IColumn createClonedColumn(IColumn sourceColumn, UniqueChildMergedViewColumn mergedViewColumn)
            {
                // Non-Column objects pass through as the same instance. CloneNumber grows for
                // every source column examined, including those rejected below.
                IColumn clonedColumn = sourceColumn;
                mergedViewColumn.CloneNumber++;

                Kind kindToMerge = mergedViewColumn.KindToMerge;
                if (sourceColumn is Column)
                {
                    // On its first merge a clone records the placeholder it came from. For a clone
                    // of an already merged column, the kind filter uses the original placeholder's
                    // kind to merge instead.
                    Column column = ((Column)sourceColumn).Clone(mergedViewColumn, this.vertex);
                    column.MergeParentView = true;
                    if (column.SourceMergedViewColumn == null)
                    {
                        column.SourceMergedViewColumn = mergedViewColumn;
                    }
                    else
                    {
                        kindToMerge = column.SourceMergedViewColumn.KindToMerge;
                    }
                    // A clone is shown only if both the source column and the placeholder are
                    // displayed.
                    column.IsDisplayed &= mergedViewColumn.IsDisplayed;
                    clonedColumn = column;
                }

                // Opens a separate read transaction on the node set for every column checked,
                // rather than using the caller's transaction.
                using (Data.ReadableUsableTransaction transaction = new Data.ReadableUsableTransaction(this.writableNodeSet.NodeSet))
                {
                    // Columns whose usable kind is not a kind of the kind to merge are dropped
                    // from the parent.
                    if (!clonedColumn.UsableKind.Is(kindToMerge, transaction))
                    {
                        return null;
                    }
                }
                // Insertor columns are never copied into a parent box.
                if (clonedColumn is OnlyInsertor)
                {
                    return null;
                }

                // A placeholder passing through is the same instance, and it is linked back to the
                // placeholder that pulled it in.
                if (clonedColumn is UniqueChildMergedViewColumn)
                {
                    ((UniqueChildMergedViewColumn)clonedColumn).PreviousMergedViewColumn = mergedViewColumn;
                }

                return clonedColumn;
            }

            /// <summary>
            /// Gets the final columns list.
            /// </summary>
            /// <param name="allGroupBoxes">All group boxes.</param>
            /// <param name="sortedVerticesList">The sorted vertices list.</param>
            /// <param name="transaction">The transaction.</param>
            /// <returns></returns>
            public static Dictionary<IColumn, ISubVertex> GetFinalColumnsList(Dictionary<SubVertex, GroupBoxContent> allGroupBoxes, IEnumerable<SubVertex> sortedVerticesList, BaseTransaction transaction)
            {
                // First every box is merged, in any order, since mergeColumns handles child-first
                // order itself. Then columns are added vertex by vertex in sorted order, skipping
                // vertices without a box and boxes merged into a parent.
                Dictionary<IColumn, ISubVertex> finalColumns = new Dictionary<IColumn, ISubVertex>();
                foreach (GroupBoxContent groupBox in allGroupBoxes.Values)
                {
                    if (!groupBox.mergeProcessDone)
                    {
                        groupBox.mergeColumns(allGroupBoxes, transaction);
                    }
                }
                foreach (SubVertex vertex in sortedVerticesList)
                {
                    if (allGroupBoxes.ContainsKey(vertex))
                    {
                        GroupBoxContent groupBox = allGroupBoxes[vertex];
                        if (!groupBox.hasBeenMerged)
                        {
                            foreach (IColumn column in groupBox.columns)
                            {
                                // Dictionary.Add throws ArgumentException if a column equal to one
                                // already added comes up again, for example when a vertex appears
                                // twice in the sorted list.
                                finalColumns.Add(column, groupBox.vertex);
                            }
                        }
                    }

                }
                return finalColumns;
            }

            /// <summary>
            /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
                // Only the list is cleared; the column objects themselves are not disposed here.
                this.columns.Clear();
            }
        }// end private class GroupBoxContent
        #endregion
    }
}
