using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.Data;

namespace ExternalFunctions
{
    /// <summary>
    /// Represents one line of information for one StorageTable in the StorageTree context
    /// </summary>
    public struct StorageTreeElement
    {
        /// <summary>
        /// Contains treats two elements as equal when Table compares equal with == and LineNumber
        /// matches.
        /// </summary>
        public StorageTable Table;
        public int LineNumber;


        public StorageTreeElement(StorageTable table, int lineNumber)
        {
            Table = table;
            LineNumber = lineNumber;
        }

        public override string ToString()
        {
            return "{" + Table.GetKindCode() + ";line " + LineNumber.ToString() + "}";
        }
    }


    /// <summary>
    /// Represents information about a subpart of the tree to be inserted later
    /// </summary>
    public class StorageTree
    {
        public List<StorageTreeElement> Elements;

        public StorageTree()
        {
            Elements = new List<StorageTreeElement>();
        }

        /// <summary>
        /// Adds one element in the tree
        /// </summary>
        /// <param name="table">the table to add</param>
        /// <param name="lineNumber">the line in the table to add</param>
        public void Add(StorageTable table, int lineNumber)
        {
            StorageTreeElement element = new StorageTreeElement(table, lineNumber);
            if (Contains(element))
            {
                // An element is a table plus a line, and it may appear only once. Callers that can
                // meet an element already present check Contains first, as MergeStorageTrees does.
                throw new ArgumentException("Trying to add twice same element in Tree");
            }

            Elements.Add(element);
        }

        /// <summary>
        /// Indicates wether the tree already contains the given element
        /// </summary>
        /// <param name="element">the tested element</param>
        /// <returns>true iif the element already exists in the tree</returns>
        public bool Contains(StorageTreeElement element)
        {
            // Linear scan, so building a tree of n elements costs O(n²) comparisons.
            foreach (StorageTreeElement existingElement in Elements)
            {
                if (element.Table == existingElement.Table && element.LineNumber == existingElement.LineNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates wether the tree contains elements pointed by the list of line references
        /// </summary>
        /// <param name="references">the list of lines to search</param>
        /// <returns>true iif the tree contains one corresponding element</returns>
        public bool ContainsReferencedLines(List<int> references)
        {
            foreach (StorageTreeElement element in Elements)
            {
                // Each element's reference column must parse as an int, or this throws
                // FormatException. The tree matches if any element's own reference value is in the
                // list.
                int elementReference = int.Parse(element.Table.GetValue(element.LineNumber, ExternalFunctionTools.GetReferenceColumnHeader()));
                if (references.Contains(elementReference))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates wether the tree contains a reference to the line passed in parameter
        /// </summary>
        /// <param name="line">the line to search</param>
        /// <returns>true iif the tree contains a reference to the given line</returns>
        public bool ContainsLineReferences(int line)
        {
            foreach (StorageTreeElement element in Elements)
            {
                // The tree matches if any of its elements lists the given value among its
                // referenced lines.
                List<int> references = element.Table.GetReferencedLines(element.LineNumber);
                if (references.Contains(line))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sorts the elements of the tree in topological order thanks to the NodeSet passed in parameter
        /// </summary>
        /// <param name="writableNodeSet">the NodeSet to use for topological sorting</param>
        public void Sort(WritableNodeSet writableNodeSet, StorageTable topStorageTable)
        {
            // Elements of the top table stay first, in insertion order. The rest follow, ordered
            // by kind so parents come before children. List.Sort is unstable, so elements of equal
            // kind may change relative order.
            List<StorageTreeElement> result = new List<StorageTreeElement>();
            List<StorageTreeElement> order1 = new List<StorageTreeElement>();
            foreach (StorageTreeElement element in Elements)
            {
                if(element.Table==topStorageTable)
                    result.Add(element);
                else
                    order1.Add(element);
            }
            order1.Sort(new StorageTreeElementTopologicalComparer(writableNodeSet));

            // Elements is replaced by a new list. Anyone still holding the old list keeps the
            // unsorted order.
            Elements = result;
            Elements.AddRange(order1);
        }

        public override string ToString()
        {
            return "{" + Elements.Count + " elements}";
        }
    }
}
