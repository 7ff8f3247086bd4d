/*
 * Describes one key of a link kind: a relation from link nodes to a target ("parenthood") kind. An
 * optional version string tells apart several keys that point to the same kind. As an
 * IKindRelation, link nodes act as children of the node they point to. As an INodeValueIndexer, it
 * indexes link nodes by the guid of that node. The link kind and parent kind are fixed at
 * construction. Version, reverse version, description, canBeFrozen and the deleted flag live in
 * per-transaction content. The rank is delegated to the link kind's KeyKinds collection, and
 * reverse names are built from these parts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	public class KeyKind : TransactionalResource, IKindRelation, INodeValueIndexer, IKindFeature
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private LinkKind linkKind;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Kind parentKind;
		
		#region IKindFeature and IKindRelation members
		
		/// <summary>
		/// The feature belongs to the link kind, not to the parenthood kind.
		/// </summary>
		Kind IKindFeature.Kind
		{
			get	{ return LinkKind; }
		}
		
		Kind IKindRelation.GetParentKind(BaseTransaction transaction)
		{
			return ParenthoodKind;
		}
				
		Node IKindRelation.GetParent(Node node, BaseTransaction transaction)
		{
			// The node must be a LinkNode, otherwise the cast throws InvalidCastException.
			return ((LinkNode)node).GetNode(this, transaction);
		}
	
		NodeGuid IKindRelation.GetParentNodeGuid(Node node, BaseTransaction transaction)
		{
			return ((LinkNode)node).GetNodeGuid(this, transaction);
		}
		
		List<Node> IKindRelation.GetChildren(Node parent, BaseTransaction transaction)
		{
            List<Node> retVal = new List<Node>();
			foreach(LinkNode n in parent.Children(this, transaction))
			{
				retVal.Add(n);	
			}
			return retVal;
		}
		
		List<NodeGuid> IKindRelation.GetChildrenNodeGuids(Node parent, BaseTransaction transaction)
		{
            List<NodeGuid> retVal = new List<NodeGuid>();
			foreach(NodeGuid n in parent.ChildrenNodeGuids(this, transaction))
			{
				retVal.Add(n);	
			}
			return retVal;
		}

		List<Node> IKindRelation.GetChildrenSorted(Node parent, BaseTransaction transaction)
		{
            List<Node> retVal = new List<Node>();
			foreach(LinkNode n in parent.ChildrenFilteredAndSorted(this, this.LinkKind, transaction))
			{
				retVal.Add(n);	
			}
			return retVal;
		}

		string IKindFeature.GetCode(BaseTransaction transaction)
		{
			// For example, version "Main" with parent code "Person" gives "MainPerson"; an empty
			// version gives just "Person".
			return GetVersion(transaction) + ParenthoodKind.GetCode(transaction);
		}
		
		#endregion IKindFeature and IKindRelation members

		#region Properties and methods
		
		public LinkKind LinkKind
        {
			get { return linkKind; }
		}
		
		public Kind ParenthoodKind
        {
			get { return parentKind; }
		}
		
		public string GetVersion(BaseTransaction transaction)
        {
			return getReadableContent(transaction).version;
		}
		
		public string GetReverseVersion(BaseTransaction transaction)
        {
			return getReadableContent(transaction).reverseVersion;
		}

        public void SetReverseVersion(string newReverseVersion, BaseTransaction transaction)
        {
            if (newReverseVersion != GetReverseVersion(transaction))
            {
                // An empty string clears the reverse version without an identifier check; any
                // other value must be identifier-compliant.
                if (newReverseVersion != "")
                {
                    try
                    {
                        StringTools.CheckIsIdentifierCompliant(newReverseVersion);
                    }
                    catch (ApplicationException ae)
                    {
                        throw new ApplicationErrorException("NotValidReverseVersionKeyKind", newReverseVersion, this.ToString());
                    }
                }
                getEditableContent(transaction).reverseVersion = newReverseVersion;
            }
		}

        public int GetRank(BaseTransaction transaction)
        {
			return linkKind.KeyKinds.getKeyKindRank(this, transaction);
		}

        /// <summary>
        /// Sets the rank of this KeyKind in the LinkKind's list of KeyKinds. 
        /// </summary>
        /// <param name="value">rank to give this KeyKind</param>
        public void SetRank(int value, BaseTransaction transaction)
        {
            if (value != GetRank(transaction))
            {
				// The link kind's KeyKinds collection reorders its members so that this key gets
				// the requested rank.
				linkKind.KeyKinds.reRankKeyKinds(this, value, transaction);
            }
        }

        internal bool getIsParent1(BaseTransaction transaction)
        {
		    // The key ranked 1 is treated as the first parent.
		    return GetRank(transaction) == 1;
		}

        public string GetDescription(BaseTransaction transaction)
		{
			return getReadableContent(transaction).description;
		}

		public void SetCanBeFrozen(bool value, BaseTransaction transaction)
		{
            getEditableContent(transaction).canBeFrozen = value;
        }

		public bool GetCanBeFrozen(BaseTransaction transaction)
		{
            return getReadableContent(transaction).canBeFrozen;
        }

		public void SetDescription(string value, BaseTransaction transaction)
    	{
			getEditableContent(transaction).description = value;
		}
		
		private bool getIsAmbigous(BaseTransaction transaction)
		{
			// Ambiguous when another key of the same link kind targets a kind that shares a mode
			// kind with this key's target.
			foreach (KeyKind kind in LinkKind.KeyKinds[transaction])
			{
				if (kind != this && kind.ParenthoodKind.HasCommonModeKindWith(ParenthoodKind, transaction))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Priority order: reverse version, then version, then ambiguity, then plural alone. For
		/// example, plural "Loans" with reverse version "Borrowed" gives "BorrowedLoans". With
		/// version "Lender" and parent "Person" instead, it gives "LoansBeingLenderPerson". If only
		/// ambiguous, it gives "LoansBeingPerson"; otherwise it gives "Loans".
		/// </summary>
		public string GetReverseGroupingNodeCodeNotNull (BaseTransaction transaction)
		{
			string retVal = LinkKind.GetPluralNotNull(transaction);
			string reverseVersion = GetReverseVersion(transaction);

            if (!String.IsNullOrEmpty(reverseVersion))
			{
				return reverseVersion + retVal;
			}
			
			string version = GetVersion(transaction);
				
			if (!String.IsNullOrEmpty(version))
			{
				return retVal + "Being" + version + ParenthoodKind.GetCode(transaction);
			}
			
			if (getIsAmbigous(transaction))
			{
				return retVal + "Being" + ParenthoodKind.GetCode(transaction);
			}
			
			return LinkKind.GetPluralNotNull(transaction);
		}
		
		/// <summary>
		/// Same priority order as GetReverseGroupingNodeCodeNotNull, but built on the link kind's
		/// singular code instead of its plural.
		/// </summary>
		public string GetReverseCodeNotNull(BaseTransaction transaction)
		{
			string retVal = LinkKind.GetCode(transaction);
			string reverseVersion = GetReverseVersion(transaction);

            if (!String.IsNullOrEmpty(reverseVersion))
			{
				return reverseVersion + retVal;
			}
			
			string version = GetVersion(transaction);
				
			if (version != null && version != "")
			{
				return retVal + "Being" + version + ParenthoodKind.GetCode(transaction);
			}
			
			if (getIsAmbigous(transaction))
			{
				return retVal + "Being" + ParenthoodKind.GetCode(transaction);
			}
			
			return retVal;
		}

        #endregion Properties and methods

        #region INodeValueIndexer members

        object INodeValueIndexer.GetValue(Node node, BaseTransaction transaction)
        {
			// The indexed value is the guid of the node this link points to through this key.
			return ((LinkNode)node).GetNodeGuid(this, transaction);
		}

        #endregion INodeValueIndexer members

        #region Constructors

        public KeyKind(LinkKind linkKind, Kind parenthoodKind, string version, BaseTransaction transaction) : base (linkKind.NodeSet.DataSource)
        {
			this.linkKind = linkKind;
			this.parentKind = parenthoodKind;
						
			// A null version is stored as "" so that later checks only compare against the empty
			// string.
			getEditableContent(transaction).version = version ?? "";
			
			if (GetVersion(transaction) != "")
			{
				try
				{					
					StringTools.CheckIsIdentifierCompliant(GetVersion(transaction));
				}
				catch (ApplicationException ae)
				{
					throw new ApplicationErrorException("NotValidVersionKeyKind", GetVersion(transaction), this.ToString());
				}
            }		
			
			// Registers with the link kind before the deleted and canBeFrozen flags are set, all
			// within the same transaction.
			linkKind.KeyKinds.add(this, transaction);
			
			getEditableContent(transaction).isDeleted = false;
            getEditableContent(transaction).canBeFrozen = true;
		}
		#endregion
		
		internal void delete(BaseTransaction transaction)
		{
			getEditableContent(transaction).isDeleted = true;
			// Marks itself deleted first, then asks the parenthood kind to drop it from its child
			// key kinds.
			ParenthoodKind.deleteChildKeyKind(this, transaction);
		}

		#region Printing

		public override string ToString()
        {
			// Opens its own readable transaction, so it can be called outside any transaction.
			using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(LinkKind.NodeSet))
			{
				return this.ToString(transaction);
			}
		}

        public string ToString(BaseTransaction transaction)
        {
			return ToString(linkKind.GetCode(transaction), parentKind.GetCode(transaction), GetVersion(transaction));
		}
		
		public static string ToString(string linkKindCode, string parenthoodKindCode, string version)
        {
			// For example, "KeyKind Loan --> Person [Lender]".
			return "KeyKind " + linkKindCode + " --> " + parenthoodKindCode + " [" + version + "]";
		}
		
		#endregion

		#region Transaction things

		#region Transaction things (abstract members implementation)

		private KeyKindContent committedKeyKindContent = new KeyKindContent();

        protected override ICloneable committedContent
        {
			get { return committedKeyKindContent; }
			set { committedKeyKindContent = (KeyKindContent)value; }
		}

		/// <summary>
		/// Editing requires a transaction; reads instead fall back to committed content.
		/// </summary>
		internal KeyKindContent getEditableContent(BaseTransaction transaction)
		{
            if (transaction == null)
			{
                throw new ArgumentNullException("transaction");
            }
			
            return (KeyKindContent)transaction.GetContent(true, this);
		}

		internal KeyKindContent getReadableContent(BaseTransaction transaction)
		{
			if (transaction == null)
			{
				Log.Warning("A KeyKind was read from a null transaction in "+Thread.CurrentThread.Name);
				return committedKeyKindContent;
			}
			
			return (KeyKindContent)transaction.GetContent(false, this);
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
        }

        #endregion

		#endregion Transaction things
	}
}
