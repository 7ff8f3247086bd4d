/*
 * Orders properties by kind first and then by rank or code, with every value read inside the
 * transaction given at construction.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.Data
{
	class PropertyComparer<T> : IComparer<T> where T : Property
	{
		BaseTransaction transaction;

		public PropertyComparer (BaseTransaction transaction)
		{
			this.transaction = transaction;
		}

		public int Compare (T property1, T property2)
		{
			// The same kind compares by rank; a kind that Is the other's sorts first
			// (0.CompareTo(1) gives -1); unrelated kinds compare by code.
			if (property1.Kind == property2.Kind)
				return property1.GetRank (transaction).CompareTo (property2.GetRank (transaction));
			else if (property1.Kind.Is (property2.Kind, transaction))
				return 0.CompareTo (1);
			else if (property2.Kind.Is (property1.Kind, transaction))
				return 1.CompareTo (0);
			else
				return property1.GetCode (transaction).CompareTo (property2.GetCode (transaction));
		}
	}
}
