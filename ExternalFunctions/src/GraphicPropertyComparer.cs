/*
 * Orders writable-node-set properties by where they first appear among a set of graphic columns.
 * The constructor fills a map from each property to every position it holds among the columns that
 * carry a data property, converting each data property through the writable node set. Compare then
 * ranks two properties by their smallest position, and sends properties that never appeared after
 * those that did.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Column = Norrizo.Ralvivia.ClientControls.Column;

namespace ExternalFunctions {
    /// <summary>
    /// Comparer based on the graphic order of the properties.
    /// </summary>
    public class GraphicPropertyComparer : Comparer<Norrizo.Ralvivia.WritableNodeSet.Property> {
        /// <summary>
        /// Keys are enumerated to number the columns; their values are never read here.
        /// </summary>
        private Dictionary<IColumn, ISubVertex> graphicColumns;
        /// <summary>
        /// Filled once by init; each list holds at least one position, because a list is created
        /// only just before a position is added to it.
        /// </summary>
        private Dictionary<Norrizo.Ralvivia.WritableNodeSet.Property, List<int>> propertiesOrder = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.Property, List<int>>();
        private WritableNodeSet writableNodeSet;

        public GraphicPropertyComparer(WritableNodeSet writableNodeSet, Dictionary<IColumn, ISubVertex> graphicColumns) {
            if (graphicColumns == null) {
                throw new System.ApplicationException("graphicColumn should not be null");
            }
            this.writableNodeSet = writableNodeSet;
            this.graphicColumns = graphicColumns;
            // Must run after both fields are set, since init reads graphicColumns and
            // writableNodeSet.
            init();
        }

        private void init() {
            // Counts only accepted columns, so skipped columns leave no gaps: columns P,
            // (non-Column), Q, P give P [0, 2] and Q [1].
            int i = 0;
            foreach (IColumn column in graphicColumns.Keys) {
                if (!(column is Column))
                    continue;
                Column cColumn = (Column)column;
                if (cColumn.KindFeature == null || !(cColumn.KindFeature is Norrizo.Ralvivia.Data.Property))
                    continue;
                Norrizo.Ralvivia.Data.Property property = (Norrizo.Ralvivia.Data.Property)cColumn.KindFeature;
                Norrizo.Ralvivia.WritableNodeSet.Property wProperty = writableNodeSet.Convert(property);
                // A property shown in several columns collects all its positions in one list.
                if (!propertiesOrder.ContainsKey(wProperty)) {
                    propertiesOrder.Add(wProperty, new List<int>());
                }
                propertiesOrder[wProperty].Add(i);
                i++;
            }
        }

        public override int Compare(Norrizo.Ralvivia.WritableNodeSet.Property property1, Norrizo.Ralvivia.WritableNodeSet.Property property2) {
            // property1 is checked first, so it sorts after any other property whenever it is
            // absent from the map.
            if (!propertiesOrder.ContainsKey(property1))
                return 1;
            if (!propertiesOrder.ContainsKey(property2))
                return -1;
            List<int> indexes1 = propertiesOrder[property1];
            List<int> indexes2 = propertiesOrder[property2];
            // With P [0, 2] and Q [1], Compare(P, Q) is 0 - 1 = -1, so P sorts first.
            return Min(indexes1) - Min(indexes2);
        }

        public static int Min(List<int> intList) {
            // -1 marks "no value yet", and it is also what an empty list returns; this works
            // because positions are never negative.
            int min = -1;
            foreach (int i in intList) {
                if (i < min || min == -1)
                    min = i;
            }
            return min;
        }
    }
}
