/*
 * Orders StorageTreeElements by the kind each element's table reports for its line, delegating the
 * order to a KindAndNodeTopologicalComparer. StorageTree.Sort uses it for the elements outside the
 * top table.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;

namespace ExternalFunctions
{
    public class StorageTreeElementTopologicalComparer : IComparer<StorageTreeElement>
    {

        private WritableNodeSet writableNodeSet;
        private KindAndNodeTopologicalComparer internalComparer;

        public StorageTreeElementTopologicalComparer(WritableNodeSet writableNodeSet)
        {
            this.writableNodeSet = writableNodeSet;
            // The transaction spans only the construction of the inner comparer. Compare runs
            // later with no transaction opened here.
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
            {
                internalComparer = new KindAndNodeTopologicalComparer(writableNodeSet.NodeSet, transaction);
            }
        }


        public int Compare(StorageTreeElement element1, StorageTreeElement element2)
        {
            Norrizo.Ralvivia.WritableNodeSet.Kind kind1 = element1.Table.GetKind(writableNodeSet, element1.LineNumber);
            Norrizo.Ralvivia.WritableNodeSet.Kind kind2 = element2.Table.GetKind(writableNodeSet, element2.LineNumber);

            return internalComparer.Compare(kind1, kind2);
        }
    }
}
