/*
 * Builds the architect vertices, edges and views of a typed rule set, and compares a node set's
 * stored version stamp with the current one. BuildArchitectWays runs every way-creating step
 * before any view-creating step. Both kinds of step share one SubCategoryOfCreatingWays built over
 * one WayBuilderTools, and the method stamps the root version at the end.
 */
using System;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.BusinessLogicProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools;
using Norrizo.Ralvivia.RuleSetConstraints;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class ArchitectWaysBuilder
	{
		public const string CurrentArchitectWaysVersion = "2011-01-28.0";

		public static void BuildArchitectWays(TypedRuleSet.TypedRuleSet ruleSet)
		{
			WayBuilderTools wayBuilderTools = new WayBuilderTools(ruleSet);
			SubCategoryOfCreatingWays creatingWays = new SubCategoryOfCreatingWays(wayBuilderTools);


			Log.AdminInfo("Architect vertices and edges creation...");

			creatingWays.AppliArchitect_KindWays();
			creatingWays.AppliArchitect_WaysAndViewsWays();
			creatingWays.AppliArchitect_BusinessLogicWays();
			creatingWays.AppliArchitect_GlobalWays();
			creatingWays.AppliArchitect_ExternalServiceWays();
			creatingWays.AppliArchitect_SynthesisWays();

			Log.AdminInfo("Architect views creation...");

			creatingWays.AppliArchitect_KindViews();
			creatingWays.AppliArchitect_WaysAndViewsViews();
			creatingWays.AppliArchitect_BusinessLogicViews();
			creatingWays.AppliArchitect_GlobalViews();
			creatingWays.AppliArchitect_ExternalServiceViews();
			creatingWays.AppliArchitect_SynthesisViews();

			// Written last, so the stamp is set only after every creation step has returned
			// without throwing.
			ruleSet.Root.ArchitectWaysVersion  = CurrentArchitectWaysVersion;
		}

		public static int CompareArchitectWaysVersion(Data.NodeSet nodeSet, out string architectWaysVersion, BaseTransaction transaction)
		{
			architectWaysVersion = (string) nodeSet.Root.GetValue(nodeSet.RootKind.Fields["ArchitectWaysVersion", transaction],transaction);

			if (architectWaysVersion == null)			// not initialized
			{
				return 0;
			}
			else
			{
				// string.CompareTo is culture-sensitive and compares text, not numbers: a stored
				// stamp sorting after the current one yields 1, one sorting before yields -1, and
				// an equal stamp reaches the final 0, the same result as an unset one.
				int compareResult = architectWaysVersion.CompareTo(CurrentArchitectWaysVersion);
				if (compareResult > 0)
				{
					return 1; // current DB is up to date or up to date enough
				}
				else if (compareResult < 0)
				{
					return -1; 	// update of the DB is required
				}

				return 0;
			}
		}
	}
}
