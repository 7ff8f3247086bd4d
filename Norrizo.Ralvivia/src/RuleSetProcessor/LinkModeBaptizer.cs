/*
 * Derives the codes and display names of a link mode kind from the constrained parent kind chosen
 * for each key kind of a base link kind, in KeyKinds order. Codes join the parents' codes or
 * grouping-node codes with '_' and are then made unique against the config. Names join the
 * parents' names or grouping-node labels with ',' inside parentheses and are not made unique. A
 * null parent for a key kind throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	/// <summary>
	/// In charge for managing the basic common functionalities to baptize linking modes
	/// </summary>
	internal class LinkModeBaptizer
	{
		BaseLinkKind baseLinkKind;
		/// <summary>
		/// The initializer is replaced by the constructor, which stores the caller's dictionary
		/// itself; later changes the caller makes to it show up in these properties.
		/// </summary>
		Dictionary<KeyKind,Kind> constrainedParents = new Dictionary<KeyKind, Kind>();

		public LinkModeBaptizer(BaseLinkKind baseLinkKind, Dictionary<KeyKind, Kind> constrainedParents)
		{
            this.baseLinkKind = baseLinkKind;
			this.constrainedParents = constrainedParents;
		}

		/// <summary>
		/// For example, key kinds whose parents have the codes "Site" and "Room" give "Site_Room",
		/// or "Site_Room_1" if the config already has a kind with that code.
		/// </summary>
		public string Code
		{
			get
			{
				string returned = "";
				bool first = true;
				foreach(KeyKind keyKind in baseLinkKind.KeyKinds)
				{
					if (!first)
					{
						returned += '_';
					}
					// The indexer throws KeyNotFoundException for a key kind that is missing from
					// the dictionary, before this null check is reached.
					if (constrainedParents[keyKind] != null)
					{
						returned += constrainedParents[keyKind].Code;
					}
					else
					{
						throw new ArgumentException("Missing a constrained parent kind for keykind '" + keyKind + "' while generating mode link kinds");
					}
					first = false;
				}

				returned = computeUniqueCode(baseLinkKind.Config, returned);

				return returned;
			}
		}

		/// <summary>
		/// Same as Code, but built from the grouping-node codes, then made unique in the same way.
		/// </summary>
		public string PluralCode
		{
			get
			{
				string returned = "";
				bool first = true;
				foreach(KeyKind keyKind in baseLinkKind.KeyKinds)
				{
					if (!first)
					{
						returned += '_';
					}
					if (constrainedParents[keyKind] != null)
					{
						returned += constrainedParents[keyKind].GroupingNodeCode;
					}
					else
					{
						throw new ArgumentException("Missing a constrained parent kind for keykind '" + keyKind + "' while generating mode link kinds");
					}
					first = false;
				}

				returned = computeUniqueCode(baseLinkKind.Config, returned);
				
				return returned;
			}
		}

		/// <summary>
		/// For example, parents named "Site" and "Room" give "(Site,Room)"; no uniqueness check is
		/// made.
		/// </summary>
		public string Name
		{
			get
			{
				string returned = "(";
				bool first = true;
				foreach(KeyKind keyKind in baseLinkKind.KeyKinds)
				{
					if (!first)
					{
						returned += ',';
					}
					if (constrainedParents[keyKind] != null)
					{
						returned += constrainedParents[keyKind].Name;
					}
					else
					{
						throw new ArgumentException("Missing a constrained parent kind for keykind '" + keyKind + "' while generating mode link kinds");
					}
					first = false;
				}

				returned += ")";

				return returned;
			}
		}

		/// <summary>
		/// Same as Name, but built from the grouping-node labels.
		/// </summary>
		public string PluralName
		{
			get
			{
				string returned = "(";
				bool first = true;
				foreach(KeyKind keyKind in baseLinkKind.KeyKinds)
				{
					if (!first)
					{
						returned += ',';
					}
					if (constrainedParents[keyKind] != null)
					{
						returned += constrainedParents[keyKind].GroupingNodeLabel;
					}
					else
					{
						throw new ArgumentException("Missing a constrained parent kind for keykind '" + keyKind + "' while generating mode link kinds");
					}
					first = false;
				}

				returned += ")";

				return returned;
			}
		}

		/// <summary>
		/// Appends _1, _2, … to the original string until the config has no kind with that code; if
		/// "X" and "X_1" exist, the result is "X_2". Each suffix replaces the previous one rather
		/// than stacking.
		/// </summary>
		private static string computeUniqueCode(Config config, string returned)
		{
			string toBeTested = returned;
			int i = 1;
			while (config.Kind(returned) != null)
			{
				returned = toBeTested + "_" + i;
				i++;
			}
			return returned;
		}
	}
}
