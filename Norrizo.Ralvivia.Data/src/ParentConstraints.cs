using System;
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Base class that gives a kind parents list, a keyKind parent list and global state parents.
    /// This base class only gives access to the list of globally authorized state parent kinds.
    /// State parents specific to a kind will be available from the subclass TreeParentConstraints or GraphParentConstraints.
    /// </summary>
	public abstract class ParentConstraints : Norrizo.Ralvivia.Multithreading.TransactionalResource, IDisposable
	{
        /// <summary>
        /// All three collections are transactional and bound to the child kind's data source, so
        /// reads and writes go through the transaction passed in.
        /// </summary>
        internal Multithreading.TransactionalDictionary<KeyKind, Kind> keyKindConstraintsDictionary;
		protected Kind child;

        protected Multithreading.TransactionalList<Kind> parenthoodKindsList;
 		protected Multithreading.TransactionalDictionary<State, List<Kind>> stateParentsDictionary;

        ParentConstraintsContent committedParentConstraintsContent = new ParentConstraintsContent();

		protected ParentConstraints(Kind childKind) : base(childKind.NodeSet.DataSource)
        {
            keyKindConstraintsDictionary = new Norrizo.Ralvivia.Multithreading.TransactionalDictionary<KeyKind, Kind>(DataSource);
            stateParentsDictionary = new Norrizo.Ralvivia.Multithreading.TransactionalDictionary<State, List<Kind>>(DataSource);
            parenthoodKindsList = new Norrizo.Ralvivia.Multithreading.TransactionalList<Kind>(DataSource);
			child = childKind;
		}

		#region public methods


		public Kind ChildKind
		{
			get { return child; }
		}


		/// <summary>
		/// Returns a copy of the list of parent kinds for this ParentConstraints of state kind, regardless of relation label.
		/// In order to avoid control on the general parentKinds list, only returns the specified 
		/// state parents and none if no state parents are specified.
		/// </summary>
		public List<Kind> GetStateParentKinds(State state, Multithreading.BaseTransaction transaction)
		{
            // With no specific state parents, only the state's own kind is allowed as parent; an
            // empty list counts the same as an absent entry.
            if (stateParentsDictionary.ContainsKey(state, transaction) == false || stateParentsDictionary[state, transaction].Count == 0)
                    return (new List<Kind> { state.GetStateKind(transaction) });
			else
				return stateParentsDictionary[state,transaction];
		}

		/// <summary>
		/// Returns the list of all possible kinds for the parent relation. This method is defined in the subclass depending of the
		/// fact that we want parents assigned in KeyKinds, step kinds and modes. Only gives the  kind for:
		/// TreeParentRelation: kind parent
		/// GraphParentRelation: any parent kind
		/// </summary>
		public virtual List<Kind> GetAllParentKinds(bool includeStates, Multithreading.BaseTransaction transaction)
		{
            List<Kind> result = new List<Kind>();
           
            #region state parents
           
            if (includeStates)
            {
                // Only state parents are gathered here; overriding classes add their own parent
                // kinds on top.
                foreach (List<Kind> stateKinds in stateParentsDictionary.GetValues(transaction))
                {
                    result.AddRange(stateKinds);
                }
            }
            #endregion

            return result;
		}

        /// <summary>
        /// Returns true if the specified parent kind can be connected to this ParentConstraint, taking into account the
        /// possible specifications for "state kind" and "state parents".
        /// Concrete classes from this abstract class define this method in order to take into account specific parent relations.
        /// </summary>
        public bool Allow(State state, Kind parentKind, Multithreading.BaseTransaction transaction)
        {
            foreach (Kind kDS in GetStateParentKinds(state, transaction))
                if (parentKind.Is(kDS, transaction))
                    return true;
            return false;
        }
		/// <summary>
		/// Adds the parent kinds in the body key as complementary constraints. Parent kinds for the body key
		/// must already be authorized in the parent constraints with the general public method AddParent
		/// </summary>
		public void SetStateParents(State state, List<Kind> parentKinds, Multithreading.BaseTransaction transaction)
        {
            // On an incomplete child kind the call does nothing silently, with no error raised.
            if (child.GetIsComplete(transaction) == false)
                return;
			// The list is stored as given, not copied; later changes made by the caller to
			// parentKinds reach this dictionary.
			stateParentsDictionary[state, transaction] = parentKinds;

			// add in child who is parent
			foreach (Kind kDS in parentKinds)
				setChild(kDS, state, transaction);
		}

		/// <summary>
		/// adds the parent in the child constraints. Propagates to body view of parents united by mode (if any)
		/// </summary>
		protected void setChild(Kind parent, IKindRelation relation, Multithreading.BaseTransaction transaction)
		{
			// Stops the recursion once the link already exists, which also keeps cycles among mode
			// kinds from looping.
			if (keepPropagating(parent, relation, transaction) == false)
				return;//the child and parent are already related through such a relation. This is faster and less memory demanding than checking if already present with contains.
			parent.ChildConstraints.addChild(relation, ChildKind, transaction);
			// chain the operation with parents in OR mode
			foreach (Kind modeKind in parent.GetModeKinds(transaction))
			{
				// Recurses into each mode kind of the parent so that every mode variant also lists
				// this child.
				setChild(modeKind, relation, transaction);
			}
			return;
		}

		/// <summary>
		/// If at least one parent of complementary state mode is already authorized to connect to + state is modified to authorize the connection,
		/// Then the propagation of the new child linked manually to + state will be automatically propagated to state that is not modified (because
		/// no forward propagation if the child+parents relation
		/// was modified. This will have the consequence to miss the addition of the child in the current mode as potential child of this connected parent).
		/// In order to identify and solve the problem, I keep propagating the child linking until I encounter an already defined connection between complementary
		/// state modes. It happens in the sank state that already has the child in its child constraints.
		/// normally, because of the multithreaded architecture, a redefinition linked to a parent state is followed by a redefinition of the complete kind.
		/// Nevertheless I let this artifact in case of architecture evolution. The instance has only a small time penalty.
		/// This algorithm must treat the relations that we want to keep optimally, but some of them will be removed afterwards, so the few artifacts
		/// that remain are not an issue.  
		/// </summary>
		/// <returns>Whether we should keep propagating to parent modes(OR AND NAND), which implies child propagation to do, or not (propagation possibly achieved as an artifact 
		/// of the multithreaded architecture).</returns>
		protected bool keepPropagating(Kind parent, IKindRelation relation, Multithreading.BaseTransaction transaction)
		{
			// A relationship is strongly defined between parent and child if either the child is already listed in the
			// parent's studied relation's child constraints, or if the child is listed in a child constraints of a parent kind
			// or one parent kind in AND mode (state, implosion), if at least one parent is in the OR mode (simple class parent).

			foreach (Kind kD in parent.ChildConstraints.GetChildren(relation, transaction))
			{
				// The child is already registered directly or through a base kind, so there is
				// nothing to propagate.
				if (kD.Is(ChildKind, transaction))
					return false;
			}
			foreach (Kind kDPar in parent.GetCoreKinds(transaction))
			{
				// Only core kinds that match the relation's parent kind are inspected.
				if (kDPar.Is(relation.GetParentKind(transaction), transaction) == false)
					continue;
				bool foundChild = false;
				foreach (Kind kDChildThrough in kDPar.ChildConstraints.GetChildren(relation, transaction))
				{
					if (ChildKind.Is(kDChildThrough, transaction))
					{
						foundChild = true;
						break;
					}
				}
				// Any matching core kind lacking the child stops propagation.
				if (foundChild == false)
				{
					return false;
				}
			}

			// all others
			return true;
		}

		/// <summary>
		/// clears the content for this context state
		/// </summary>
		public void ClearState(State state, Multithreading.BaseTransaction transaction)
		{
			stateParentsDictionary.Remove(state, transaction);
		}

		public virtual void Clear(Multithreading.BaseTransaction transaction)
		{
			stateParentsDictionary.Clear(transaction);
		}
		#endregion

		#region TransactionalResource implementation
		
        protected override ICloneable committedContent
        {
            get { return committedParentConstraintsContent; }
            set { committedParentConstraintsContent = (ParentConstraintsContent)value; }
        }

		internal ParentConstraintsContent getEditableContent(Multithreading.BaseTransaction transaction)
		{
			if (transaction == null)
				throw new ArgumentNullException("transaction");
			// The true flag asks the transaction for a writable copy of the content.
			return (ParentConstraintsContent) transaction.GetContent(true, this);
		}

		internal ParentConstraintsContent getReadableContent(Multithreading.BaseTransaction transaction)
		{
            if (transaction == null)
            {
                // A null transaction reads the committed state outside any transaction, and a
                // warning is logged.
                Log.Warning("A ParentConstraints was read from a null transaction in " + System.Threading.Thread.CurrentThread.Name);
                return committedParentConstraintsContent;
            }
            return (ParentConstraintsContent) transaction.GetContent(false, this);
		}

        /// <summary>
        /// verifies that the constraints are initialized with a child kind and checks the child kind if it was not edited in the transaction.
        /// </summary>
        public override void CheckConstraintsAfterTransaction(Multithreading.BaseTransaction transaction)
        {
            if (child == null)
            {
                string msgKey = "ConstraintsBadlyInitialized";
                object[] args = new object[] { "Parent" };
                throw new ApplicationErrorException(msgKey, args);
            }
            // An edited child gets checked by the transaction itself; checking it only when
            // untouched avoids running the same check twice.
            if (transaction.HasEdited(child) == false)
            {
                child.CheckConstraintsAfterTransaction(transaction);
            }
        }
		#endregion
        #region IDisposable Members

        /// <summary>
        /// Fields are nulled after disposal, so a second Dispose does nothing, but any later use
        /// throws.
        /// </summary>
        public void Dispose()
        {
            if (keyKindConstraintsDictionary != null)
            {
                keyKindConstraintsDictionary.Dispose();
                keyKindConstraintsDictionary = null;
            }
            if (parenthoodKindsList != null)
            {
                parenthoodKindsList.Dispose();
                parenthoodKindsList = null;
            }
            if (stateParentsDictionary != null)
            {
                stateParentsDictionary.Dispose();
                stateParentsDictionary = null;
            }
            committedParentConstraintsContent = null;
        }

        #endregion
    }
}
