using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;

namespace ExternalFunctions
{
    /// <summary>
    /// Used to build trees of link between all lines of a StorageTable
    /// </summary>
    public class StorageTrees
    {
        /// <summary>
        /// Event triggered when a StorageTableElement is done. Shows the number of done one without blocking the process
        /// </summary>
        public event EventHandler StorageTableElementDone;

        public StorageTrees()
        {
        }

        /// <summary>
        /// Builds all the trees between references lines of the tables passed in parameter
        /// </summary>
        /// <param name="tables">the tables to use</param>
        /// <returns>a list of StorageTrees</returns>
        public List<StorageTree> BuildStorageTrees(IEnumerable<StorageTable> tables, WritableNodeSet writableNodeSet)
        {
            List<StorageTree> result = new List<StorageTree>();

            // The first table enumerated becomes the top table. If tables is empty, this stays
            // null and the result is empty.
            StorageTable topStorageTable = null;
            foreach (StorageTable table in tables)
            {
                if (topStorageTable == null)
                    topStorageTable = table;
                for (int i = 0; i < table.NumberOfLines; i++)
                {
                    // Each line is compared with every existing tree. A line that links to several
                    // trees is added to each of them, and those trees are then merged into one.
                    List<StorageTree> treesToMerge = new List<StorageTree>();
                    //for each line, if already exists existing tree that has the line in its list of references
                    List<int> references = table.GetReferencedLines(i);

                    foreach (StorageTree tree in result)
                    {
                        if (tree.ContainsReferencedLines(references))
                        {
                            tree.Add(table, i);
                            treesToMerge.Add(tree);
                        }
                        else
                        {
                            //else if existing tree contains reference to this line, add this line in the tree
                            int reference = int.Parse(table.GetValue(i, ExternalFunctionTools.GetReferenceColumnHeader()));
                            if (tree.ContainsLineReferences(reference))
                            {
                                tree.Add(table, i);
                                treesToMerge.Add(tree);
                            }
                        }
                    }

                    //else add new tree in trees starting from this line
                    if (treesToMerge.Count == 0)
                    {
                        StorageTree tree = new StorageTree();
                        tree.Add(table, i);
                        result.Add(tree);
                    }
                    //else if there is more than one potential list to merge, merge it
                    else if (treesToMerge.Count > 1)
                    {
                        StorageTree mergedTree = MergeStorageTrees(treesToMerge);
                        foreach (StorageTree tree in treesToMerge)
                        {
                            result.Remove(tree);
                        }
                        result.Add(mergedTree);
                    }

                    // Raised once per processed line, whatever the outcome, so the event count
                    // equals the total number of lines.
                    if (StorageTableElementDone != null)
                    {
                        StorageTableElementDone(this, System.EventArgs.Empty);
                    }
                }
            }

            //foreach tree, sorts it into topological order
            foreach (StorageTree storageTree in result)
            {
                storageTree.Sort(writableNodeSet,topStorageTable);
            }

            return result;

        }

        /// <summary>
        /// Keeps the first occurrence of each element, in the order of the trees and then their
        /// elements, dropping later duplicates.
        /// </summary>
        public StorageTree MergeStorageTrees(IEnumerable<StorageTree> trees)
        {
            StorageTree mergedResult = new StorageTree();
            foreach (StorageTree tree in trees)
            {
                foreach (StorageTreeElement element in tree.Elements)
                {
                    if (!mergedResult.Contains(element))
                        mergedResult.Add(element.Table, element.LineNumber);
                }
            }
            return mergedResult;
        }
    }
}
