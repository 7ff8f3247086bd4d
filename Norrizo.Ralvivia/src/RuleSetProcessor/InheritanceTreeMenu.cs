/*
 * Builds a tree of data kinds that follows inheritance under a base kind, then prunes it into a
 * menu containing only the allowed kinds. The tree can be built from a typed rule set kind or from
 * a data kind. With a typed rule set kind, each mode kind is placed under its nearest core kind,
 * taken from an InheritanceMappingTable. With a data kind, each kind is placed under its first
 * core kind. Both builders keep the trees they have built in a dictionary keyed by kind and build
 * the parent first, through recursion. GetMenus builds a fresh tree on each call and passes it to
 * cloneAndCleanTree.
 */
using System.Collections.Generic;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Multithreading;

using DataKind = Norrizo.Ralvivia.Data.Kind;


namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class InheritanceTreeMenu
	{
		private BaseMonoParentKind rsBaseKind;

        private DataKind dBaseKind;

		/// <summary>
		/// Each instance holds exactly one of the two base kinds, and a null argument throws
		/// NullReferenceException; GetMenus chooses the builder by which of the two is set.
		/// </summary>
		public InheritanceTreeMenu(BaseMonoParentKind rsBaseKind)
		{
			this.rsBaseKind = rsBaseKind;
            if (this.rsBaseKind == null)
                throw new System.NullReferenceException();
		}
        public InheritanceTreeMenu(DataKind baseKind)
        {
            this.dBaseKind = baseKind;
            if (this.dBaseKind == null)
                throw new System.NullReferenceException();
        }

		#region Build Content

		/// <summary>
		/// The base kind's own tree is read back from the dictionary at the end, which throws
		/// KeyNotFoundException if the loop never recorded it.
		/// </summary>
		private Tree<DataKind> buildTreeContentFrom(BaseMonoParentKind rsBaseKind, BaseTransaction transaction)
		{
			InheritanceMappingTable inheritanceTable = new InheritanceMappingTable(rsBaseKind, transaction);
			IEnumerable<Kind> allModeKinds = RuleSetTools.GetAllModeKinds(rsBaseKind);
			Dictionary<Kind, Tree<DataKind>> alreadyDones = new Dictionary<Kind, Tree<DataKind>>();

			foreach (Kind rsKind in allModeKinds)
			{
				buildTreeContent(rsKind, alreadyDones, inheritanceTable);
			}

			return alreadyDones[rsBaseKind];
		}

        private Tree<DataKind> buildTreeContentFrom(DataKind baseKind, BaseTransaction transaction)
        {
            Dictionary<DataKind, Tree<DataKind>> alreadyDones = new Dictionary<DataKind, Tree<DataKind>>();

            foreach (DataKind kind in baseKind.GetAllModeKinds(transaction))
            {
                buildATreeContent(kind, alreadyDones, transaction);
            }

            return alreadyDones[baseKind];
        }

		/// <summary>
		/// A mode kind that is not implemented gets an empty tree that is already attached to its
		/// parent but not recorded in the dictionary. Such a node keeps null content and is later
		/// dropped by cloneAndCleanTree when it ends up as a leaf.
		/// </summary>
		private static Tree<DataKind> buildTreeContent(Kind rsKind, Dictionary<Kind, Tree<DataKind>> alreadyDones, InheritanceMappingTable inheritanceTable)
		{
			if (alreadyDones.ContainsKey(rsKind))
				return alreadyDones[rsKind];

			Tree<DataKind> parentTree;
			if (rsKind is BaseKind)
				parentTree = null; // We are at the top of the branch.
			else
			{
				InheritanceMappingTable.InheritanceMappingRow rsKindRow = inheritanceTable.GetRow(rsKind);
                InheritanceMappingTable.InheritanceMappingRow nearerCoreRow = null;
				// Among the core kinds linked to this mode kind, the first one starts as the
				// candidate, and any later one replaces it when IsNearer says it is nearer to this
				// kind's row.
				foreach (LinkBetweenModeAndCore rsLinkBetweenModeAndCore in ((ModeKind)(ModeMonoParentKind)rsKind).LinksBetweenModeAndCoreBeingModeKind)
				{
					InheritanceMappingTable.InheritanceMappingRow currentNearerCoreRow = inheritanceTable.GetRow(rsLinkBetweenModeAndCore.CoreKind);
					if (nearerCoreRow == null || rsKindRow.IsNearer(nearerCoreRow, currentNearerCoreRow))
						nearerCoreRow = currentNearerCoreRow;
				}
				parentTree = buildTreeContent(nearerCoreRow.RsKind, alreadyDones, inheritanceTable);
			}

			Tree<DataKind> thisTree = new Tree<DataKind>();

			if (parentTree != null)
				parentTree.AddChild(thisTree);

			if (rsKind is BaseKind || ((ModeKind)rsKind).Implemented)
			{
                // The tree content is the data kind found in the writable node set under the rule
                // set kind's code.
                thisTree.Content = rsKind.TypedRuleSet.WritableNodeSet.FindKind(rsKind.Code).Kind_;
				alreadyDones.Add(rsKind, thisTree);
				return thisTree;
			}
			else //abstractNodes are removed, because only kind of node isn't linkedable
				return null;
		}
        private static Tree<DataKind> buildATreeContent(DataKind dKind, Dictionary<DataKind, Tree<DataKind>> alreadyDones, BaseTransaction transaction)
        {
            if (alreadyDones.ContainsKey(dKind))
                return alreadyDones[dKind];

            Tree<DataKind> parentTree;
            if (dKind.IsBaseKind)
                parentTree = null; // We are at the top of the branch.
            else
            {
                // Only the first core kind becomes the parent; any other core kinds of the kind
                // are ignored for placement.
                parentTree = buildATreeContent(dKind.GetCoreKinds(transaction)[0], alreadyDones, transaction);
            }

            Tree<DataKind> thisTree = new Tree<DataKind>();

            if (parentTree != null)
                parentTree.AddChild(thisTree);

            thisTree.Content = dKind;
            alreadyDones.Add(dKind, thisTree);
            return thisTree;

        }

		/// <summary>
		/// The clone is built bottom-up. A node left with exactly one child is replaced by that
		/// child, and a leaf is dropped when its content is null or abstract or not in
		/// allowedKinds. For example, a node A with an allowed leaf B and an abstract leaf C loses
		/// C and is then replaced by B. Nodes with two or more children are kept whatever their
		/// content.
		/// </summary>
		private static Tree<DataKind> cloneAndCleanTree(Tree<DataKind> current, List<DataKind> allowedKinds,
                                                        BaseTransaction transaction)
		{
			Tree<DataKind> newRootTree = new Tree<DataKind>();
			newRootTree.Content = current.Content;
			// The children are copied to a new list before iterating.
			foreach (Tree<DataKind> child in new List<Tree<DataKind>>(current.Children))
			{
				Tree<DataKind> newChild = cloneAndCleanTree(child, allowedKinds, transaction);
				if (newChild != null)
					newRootTree.AddChild(newChild);
			}
			if (newRootTree.ChildrenCount == 1)
			{
				Tree<DataKind> child = newRootTree.GetChild(0);
				newRootTree.RemoveChild(child);
				// Collapsing removes this node's own content from the result, and the child takes
				// its place in the parent.
				return child;
			}
			else if (newRootTree.IsLeaf)
			{
                if (newRootTree.Content == null || newRootTree.Content.GetIsAbstract(transaction) || !allowedKinds.Contains(newRootTree.Content))
					return null;
			}

			return newRootTree;
		}

		#endregion

		/// <summary>
		/// The result can be null when the cleaning removes every node, for instance when none of
		/// the leaves is allowed.
		/// </summary>
		public Tree<DataKind> GetMenus(List<DataKind> allowedKinds, BaseTransaction transaction)
		{
			Tree<DataKind> menus;

			if (rsBaseKind != null)
				menus = buildTreeContentFrom(rsBaseKind, transaction);
            else if (dBaseKind != null)
                menus = buildTreeContentFrom(dBaseKind, transaction);
			else
				throw new System.NotImplementedException();


			return cloneAndCleanTree(menus, allowedKinds, transaction);
		}
	}
}
