/*
 * Groups way vertices into lists keyed by a rule-set kind, using the core and mode kinds
 * RuleSetTools reports for each key. A vertex whose kind is a core kind of a key becomes the new
 * head, and the list is re-keyed by its kind. A vertex whose kind is a mode kind of a key is
 * placed after the head. Any other vertex starts a new list, and lookups are memoized per kind.
 */
using System;
using System.Collections.Generic;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;

namespace Norrizo.Ralvivia.RuleSetProcessor.VtvWayExplorer
{
	public class RsWayVerticesByKind
	{
		private VtvWayExplorer wayExplorer;

		/// <summary>
		/// Each list is keyed by the kind of its element at index 0, since only head insertions
		/// re-key a list.
		/// </summary>
		private Dictionary<Kind, List<WayVertex>> dictionary = new Dictionary<Kind, List<WayVertex>>();

		private Dictionary<Kind, List<Kind>> coreKinds = new Dictionary<Kind, List<Kind>>();

		private Dictionary<Kind, List<Kind>> modeKinds = new Dictionary<Kind, List<Kind>>();

		public List<Kind> CoreKinds
		{
			get
			{
				// Returns a copy, so callers can hold it while vertices are added.
				return new List<Kind>(dictionary.Keys);
			}
		}
		public List<WayVertex> this[Kind coreKind]
		{
			get
			{
				return dictionary[coreKind];
			}
		}

		public RsWayVerticesByKind(VtvWayExplorer wayExplorer)
		{
			this.wayExplorer = wayExplorer;
		}

		/// <summary>
		/// The loop returns right after any change to the dictionary, so the enumeration never
		/// continues over a modified dictionary. A vertex already present in a matching list is not
		/// added twice.
		/// </summary>
		public void AddRsWayVertex(WayVertex nextRsWayVertex)
		{
			foreach (Kind coreKind in dictionary.Keys)
			{
				if (getAllCoreKinds(coreKind).Contains(((Vertex)nextRsWayVertex).Kind))
				{
					List<WayVertex> list = dictionary[coreKind];
					if (!list.Contains(nextRsWayVertex))
					{
						list.Insert(0, nextRsWayVertex);
						dictionary.Remove(coreKind);
						dictionary.Add(((Vertex)nextRsWayVertex).Kind, list);
					}
					return;
				}
				if (getAllModeKinds(coreKind).Contains(((Vertex)nextRsWayVertex).Kind))
				{
					List<WayVertex> list = dictionary[coreKind];
					// Index 0 is skipped so the head stays first. The new vertex goes before the
					// first later vertex that has its kind among that vertex's core kinds, or at
					// the end if there is none.
					for (int i = 1; i < list.Count; i++)
					{
						Kind kind = ((Vertex)list[i]).Kind;
						if (getAllCoreKinds(kind).Contains(((Vertex)nextRsWayVertex).Kind))
						{
							list.Insert(i, nextRsWayVertex);
							return;
						}
					}
					list.Add(nextRsWayVertex);
					return;
				}
			}

			List<WayVertex> rsWayVertices = new List<WayVertex>();
			rsWayVertices.Add(nextRsWayVertex);
			dictionary.Add(((Vertex)nextRsWayVertex).Kind, rsWayVertices);
		}

		/// <summary>
		/// Caches RuleSetTools results per kind because AddRsWayVertex queries them for every key
		/// on each call.
		/// </summary>
		private List<Kind> getAllCoreKinds(Kind rsKind)
		{
			if (!coreKinds.ContainsKey(rsKind))
			{
				coreKinds.Add(rsKind, new List<Kind>(RuleSetTools.GetAllCoreKinds(rsKind)));
			}
			return coreKinds[rsKind];
		}

		private List<Kind> getAllModeKinds(Kind rsKind)
		{
			if (!modeKinds.ContainsKey(rsKind))
			{
				modeKinds.Add(rsKind, new List<Kind>(RuleSetTools.GetAllModeKinds(rsKind)));
			}
			return modeKinds[rsKind];
		}
	}
}
