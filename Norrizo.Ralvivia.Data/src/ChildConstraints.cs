/*
 * Records which kinds are allowed as children of one parent kind, per relation, in a transactional
 * dictionary. GetChildren is the central query. For a KeyKind relation it computes the allowed
 * link kinds by walking mode kinds. For any other relation it checks that the relation applies to
 * this parent, then returns the registered list, or the relation's own kind when nothing is
 * registered. addChild narrows a list by replacing a registered kind with a more specific one. The
 * typed getters cast the results of GetChildren. Committed content holds only the parent, and
 * Dispose releases the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	public class ChildConstraints : TransactionalResource, IDisposable
	{
		public readonly Kind ParentKind;
		/// <summary>
		/// A relation with no entry here means the relation's own kind is the only allowed child.
		/// </summary>
		private TransactionalDictionary<IKindRelation, List<Kind>> children;
		private ChildConstraintsContent committedChildConstraintsContent = new ChildConstraintsContent();
		
		internal ChildConstraints(Kind parentKind) : base (parentKind.NodeSet.DataSource)
		{
			children = new TransactionalDictionary<IKindRelation, List<Kind>>(DataSource);
			this.ParentKind = parentKind;
			committedChildConstraintsContent.parent = parentKind;			
		}
		
		public List<Kind> GetChildren(IKindRelation relation, BaseTransaction transaction)
		{
			List<Kind> retVal = new List<Kind>();
			
			// Key kind relations bypass the dictionary; GetLinkChildren performs its own parent
			// check.
			if (relation is KeyKind)
			{
				foreach (LinkKind lk in GetLinkChildren((KeyKind)relation, transaction))
				{
					retVal.Add(lk);
				}
				
				return retVal;
			}
			
			// Throws when this parent kind is not, or does not derive from, the relation's parent
			// kind.
			if (!ParentKind.Is(relation.GetParentKind(transaction), transaction))
			{
				throw new ArgumentException(relation.ToString(transaction) + " cannot be applied on " + ParentKind.ToString(transaction) + ".");
			}
							
			if (children.ContainsKey(relation, transaction))
			{
				return children[relation, transaction];
			}
			else
			{
				// Default when nothing is registered for the relation.
				retVal.Add(relation.Kind);
				return retVal;
			}
		}

		
		public List<Kind> GetStateChildren(State state, BaseTransaction transaction)
		{	
			return GetChildren(state, transaction);
		}
		
		public List<TreeKind> GetTreeChildren (TreeParentRelation parentRelation, BaseTransaction transaction)
		{
			List<TreeKind> retVal = new List<TreeKind>();
			
			// The foreach casts each element, so a registered kind that is not a TreeKind throws
			// InvalidCastException.
			foreach (TreeKind tk in GetChildren(parentRelation, transaction))
			{
				retVal.Add(tk);
			}
			
			return retVal;
		}
			
		public List<OnlyKind> GetOnlyChildren (OnlyParentRelation parentRelation, BaseTransaction transaction)
		{
			List<OnlyKind> retVal = new List<OnlyKind>();
			
			foreach (OnlyKind tk in GetChildren(parentRelation, transaction))
			{
				retVal.Add(tk);
			}
			
			return retVal;
		}
		
		public List<LinkKind> GetLinkChildren (KeyKind keyKind, BaseTransaction transaction)
		{
			if (keyKind == null)
			{
				throw new ArgumentNullException("Provided KeyKind is null.");
			}
			
			if (!ParentKind.Is(keyKind.ParenthoodKind, transaction))
			{
				throw new ArgumentException(ParentKind + " cannot be parent of " + keyKind.ToString(transaction));
			}

			// The walk starts from the key kind's own link kind and descends through its mode
			// kinds.
			return GetLinkChildren(keyKind, keyKind.LinkKind, transaction);
		}
		
		/// <summary>
		/// Walks down the mode kinds of the link kind. An implementable link kind is a leaf and is
		/// kept only when this parent kind is the kind its constraint assigns to the key kind;
		/// non-implementable (abstract) ones recurse into every mode kind.
		/// </summary>
		private List<LinkKind> GetLinkChildren (KeyKind keyKind, LinkKind curLinkKind, BaseTransaction transaction)
		{
			List<LinkKind> retVal = new List<LinkKind>();
			
			if (curLinkKind.LinkParentConstraints.GetIsImplementable(transaction))
			{
				if (ParentKind.Is(curLinkKind.LinkParentConstraints.KeyKindConstraints[keyKind, transaction], transaction))
				{
					retVal.Add(curLinkKind);
				}
				
				return retVal;
			}
			
			foreach (LinkKind lk in curLinkKind.GetModeKinds(transaction))
			{
				foreach (LinkKind lk2 in GetLinkChildren(keyKind, lk, transaction))
				{
					// The same implementable link kind can be reached through several mode kinds,
					// so duplicates are filtered out.
					if (!retVal.Contains(lk2)) retVal.Add(lk2);
				}
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Adding a kind that Is an already registered kind replaces it. For example, [Document]
		/// plus Invoice, where Invoice Is Document, becomes [Invoice]. The loop runs over a copy
		/// because removing from a list while enumerating it throws.
		/// </summary>
		internal void addChild(IKindRelation relation, Kind kind, BaseTransaction transaction)
		{		
			if (!children.ContainsKey(relation, transaction))
			{
				children.Add(relation, new List<Kind>(), transaction);
			}
			
			foreach (Kind child in new List<Kind>(children[relation, transaction]))
			{
				if (kind.Is(child, transaction))
				{
					children[relation, transaction].Remove(child);
				}
			}

			children[relation, transaction].Add(kind);
		}

		/// <summary>
		/// Removing the entry restores the default of the relation's own kind.
		/// </summary>
		public void ClearConstraint(IKindRelation relation, BaseTransaction transaction)
		{
			children.Remove(relation, transaction);
		}

		public void Clear(BaseTransaction transaction)
		{
			children.Clear(transaction);
		}

        #region Transaction things (abstract members implementation)

        protected override ICloneable committedContent
        {
			get { return committedChildConstraintsContent; }
			set { committedChildConstraintsContent = (ChildConstraintsContent)value; }
		}

		internal ChildConstraintsContent getEditableContent(BaseTransaction transaction)
		{
            if (transaction == null)
            {
                throw new ArgumentNullException("transaction");
            }

            return (ChildConstraintsContent)transaction.GetContent(true, this);
		}

		internal ChildConstraintsContent getReadableContent(BaseTransaction transaction)
		{
			if (transaction == null)
			{
				// A read without a transaction falls back to committed content and logs a warning;
				// editable access instead throws.
				Log.Warning("A ChildConstraints was read from a null transaction in "+Thread.CurrentThread.Name);
				return committedChildConstraintsContent;
			}
			
			return (ChildConstraintsContent)transaction.GetContent(false, this);
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
            if (ParentKind == null)
			{
                // Fails the transaction when the parent kind was never set.
                throw new ApplicationErrorException("ConstraintsBadlyInitialized", "Child");
            }
        }

        #endregion

		~ChildConstraints()
        {
			Dispose(false);
        }

		public void Dispose()
        {
			Dispose(true);
			GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
			// The finalizer passes false, so the dictionary is only released by an explicit
			// Dispose.
			if (disposing)
			{
				if (children != null)
				{
					children.Dispose();
					children = null;
				}
				
				committedChildConstraintsContent = null;
			}
		}
	}
}
