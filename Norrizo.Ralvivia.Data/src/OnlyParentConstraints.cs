/*
 * Keeps the list of kinds allowed as parents of an only kind, held in a transactional list read
 * per transaction. SetParentKinds replaces that list and registers the only kind as a child of
 * each new parent kind through its parent relation. Allow accepts a kind that passes Is against
 * any listed kind.
 */
using Norrizo.Ralvivia.Multithreading;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.Data
{
    public class OnlyParentConstraints : ParentConstraints
    {
        internal OnlyParentConstraints(OnlyKind childKind) : base(childKind) { }

        public OnlyKind ChildOnlyKind
        {
            get { return (OnlyKind)(object)ChildKind; }
        }

        public override List<Kind> GetAllParentKinds(bool includeStates, BaseTransaction transaction)
        {
            List<Kind> parentKinds = base.GetAllParentKinds(includeStates, transaction);
            parentKinds.AddRange(parenthoodKindsList[transaction]);
            return parentKinds;
        }

        public List<Kind> GetParentKinds(BaseTransaction transaction)
        {
            // Returns a copy, so callers cannot change the stored list through it.
            return new List<Kind>(parenthoodKindsList[transaction]);
        }

        public bool Allow(Kind parenthoodKind, BaseTransaction transaction)
        {
            foreach (Kind k in GetParentKinds(transaction)) {
                if (parenthoodKind.Is(k, transaction)) return true;
            }
            return false;
        }

        public void SetParentKinds(List<Kind> parents, BaseTransaction transaction)
        {
            // Runs only when the child kind is complete; otherwise the call changes nothing.
            if (child.GetIsComplete(transaction)) {
                parenthoodKindsList.Clear(transaction);
                parenthoodKindsList.AddRange(parents, transaction);
                OnlyParentRelation relation = ChildOnlyKind.GetParentRelation(transaction);
                foreach (Kind kind in parents) {
                    setChild(kind, relation, transaction);
                }
            }
        }

        public void ClearParenthoodKind(BaseTransaction transaction)
        {
            parenthoodKindsList.Clear(transaction);
        }

        public override void Clear(BaseTransaction transaction)
        {
            base.Clear(transaction);
            // Clearing goes through SetParentKinds with an empty list, so the parent list is
            // emptied only when the child kind is complete.
            SetParentKinds(new List<Kind>(), transaction);
        }
    }
}
