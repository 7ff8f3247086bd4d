/*
 * Orders kinds by their position in the node set's topological kind list, which is fetched once at
 * construction and reused for every comparison.
 */
namespace Norrizo.Ralvivia.Data
{
	using System.Collections.Generic;
	using Norrizo.Ralvivia.Multithreading;
	
	public class KindTopologicalComparer : IComparer<Kind>
	{
		BaseTransaction transaction;
		List<Kind> topologicallySorteredKinds;
		public KindTopologicalComparer(NodeSet nodeSet, BaseTransaction transaction)
		{
			this.transaction = transaction;
			topologicallySorteredKinds = nodeSet.GetAllKindsTopologic(transaction);
		}
		public int Compare(Kind kind1, Kind kind2)
		{
			// A kind absent from the list gets index -1 and sorts first. Distinct kinds with the
			// same index compare as -1.
			if (kind1 == kind2) return 0;
			if(topologicallySorteredKinds.IndexOf(kind1) > topologicallySorteredKinds.IndexOf(kind2)) return 1;
			return -1;
		}
	}
}
