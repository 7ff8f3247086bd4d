/*
 * Property and Attribute describe the named features of a Kind and keep their settings in a
 * PropertyContent that each BaseTransaction reads or edits separately from the committed copy.
 * Every edit also puts the owning Kind into editable state at a ChangesLevel. Attribute adds null,
 * default-value and uniqueness settings. When ConstraintsMode is Full, it keeps a transactional
 * value-to-node index that backs unique-in-kind checks. For unique-in-parent checks, it walks kind
 * relations up to the nearest shared parent and then back down to collect sibling nodes. Checks
 * run per node or per attribute after a transaction and throw ConstraintException or
 * NotUniqueConstraintException on a violation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// AttributeValues are used to store the attributes of a single Node during its creation.
	/// </summary>
	public abstract class AttributeValue
	{
		public bool HasBeenSetByExpander;

		public abstract Attribute Attribute { get; }
		public abstract object Value { get; set; }
	}

	/// <summary>
	/// A Property can be an Attribute or a Relation.
	/// Only Attributes are taken in charge.
	/// </summary>
	public abstract class Property : TransactionalResource, IKindFeature
	{
		/// <summary>
		/// Committed state, returned when a Property is read with a null transaction and exchanged
		/// with the base class through committedContent.
		/// </summary>
		private PropertyContent committedPropertyContent = new PropertyContent();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		protected Kind ownerKind;
		public Kind Kind { get { return ownerKind; } }

		protected Property(Kind ownerKind, BaseTransaction transaction, string code)
			: base(ownerKind.NodeSet.DataSource)
		{
			committedPropertyContent = new PropertyContent();
			this.ownerKind = ownerKind;

			if (this.ownerKind == null)
			{
				throw new ArgumentException("Null owner kind.");
			}

			try
			{
				// The code must pass the identifier check; the ApplicationException is wrapped so
				// callers get an ApplicationErrorException keyed "NotValidCodeForProperty" that
				// carries the rejected code.
				StringTools.CheckIsIdentifierCompliant(code);
			}
			catch (ApplicationException e)
			{
				throw new ApplicationErrorException("NotValidCodeForProperty", e, code);
			}

			// The initial code is written into this transaction's editable content, not the
			// committed copy, at the level that invalidates the kind and all its nodes.
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).code = code;
		}

		#region GetIsMandatory / GetCode / SetCode

		public abstract void Delete(BaseTransaction transaction);

		/// <summary>
		/// Returns the code as this transaction sees it; a null transaction reads the committed
		/// code and logs a warning.
		/// </summary>
		public string GetCode(BaseTransaction transaction)
		{
			return getReadableContent(transaction).code;
		}


		/// <summary>
		/// Ignores any pending transaction edits and returns only the committed code.
		/// </summary>
		public string GetCommittedCode()
		{
			return committedPropertyContent.code;
		}

		public void SetCode(string newCode, BaseTransaction transaction)
		{
			// An unchanged code is a no-op, so no editable copy is taken and no invalidation
			// happens.
			if (newCode != GetCode(transaction))
			{
				try
				{
					StringTools.CheckIsIdentifierCompliant(newCode);
				}
				catch (ApplicationException)
				{
					throw new ApplicationErrorException("NotValidCodeForProperty", newCode, ToString());
				}

				getEditableContent(transaction, ChangesLevel.KindInvalidated).code = newCode;

				// The owner kind's properties indexer is invalidated after the code change, so
				// lookups through it see the new code.
				ownerKind.invalidatePropertiesIndexer(transaction);
			}
		}

		public abstract bool GetIsMandatory(BaseTransaction transaction);

		#endregion

		#region get/set Rank (> GetInitialRank)

		public int GetRank(BaseTransaction transaction)
		{
			return getReadableContent(transaction).rank;
		}

		public void SetRank(int value, BaseTransaction transaction)
		{
			// Equal ranks skip the edit, so the kind is not marked KindInvalidated for nothing.
			if (value != GetRank(transaction))
			{
				getEditableContent(transaction, ChangesLevel.KindInvalidated).rank = value;
			}
		}

		/// <summary>
		/// Returns this property's 1-based position among the owner kind's properties, counting
		/// only those whose ownerKind is the same kind. Example: GetProperties yields [A of another
		/// kind, B own, this]: rank starts at 1, A is skipped, B raises it to 2, and this returns
		/// 2. It throws ArgumentException when this property is not in the list.
		/// </summary>
		protected int getInitialRank(BaseTransaction transaction)
		{
			int rank = 1;

			foreach (Property prop in ownerKind.GetProperties(transaction))
			{
				if (prop == this)
				{
					return rank;
				}

				if (prop.ownerKind == ownerKind)
				{
					rank++;
				}
			}

			throw new ArgumentException();
		}

		#endregion

		#region get/set Description

		public string GetDescription(BaseTransaction transaction)
		{
			return getReadableContent(transaction).description;
		}

		public void SetDescription(string value, BaseTransaction transaction)
		{
			// Unlike the other setters, there is no equality check, so every call takes an
			// editable copy at MinorChanges level.
			getEditableContent(transaction, ChangesLevel.MinorChanges).description = value;
		}

		#endregion

		#region get/set isDeleted

		public bool GetIsDeleted(BaseTransaction transaction)
		{
			return getReadableContent(transaction).isDeleted;
		}

		#endregion

		public abstract string ToString(BaseTransaction transaction);

		#region CheckConstraints
		public virtual void CheckConstraintsAfterTransaction(Node node, BaseTransaction transaction)
		{
		}
		#endregion

		#region committedContent

		/// <summary>
		/// The setter casts, so assigning anything other than a PropertyContent throws
		/// InvalidCastException.
		/// </summary>
		protected override System.ICloneable committedContent
		{
			get
			{
				return committedPropertyContent;
			}
			set
			{
				committedPropertyContent = (PropertyContent)value;
			}
		}

		#endregion

		internal PropertyContent getReadableContent(BaseTransaction transaction)
		{
			if (transaction == null)
			{
				// Falls back to committed content instead of failing, leaving a warning with the
				// current thread's name.
				Log.Warning("A Property was read from a null transaction in " + System.Threading.Thread.CurrentThread.Name);
				return committedPropertyContent;
			}

			return (PropertyContent)transaction.GetContent(false, this);
		}

		internal PropertyContent getEditableContent(BaseTransaction transaction, ChangesLevel constraintImpact)
		{
			if (transaction == null)
			{
				throw new ArgumentNullException("transaction");
			}

			// The owner kind is enlisted as edited at the same impact level before this property's
			// own editable content is fetched.
			this.ownerKind.getEditableContent(transaction, constraintImpact);

			return (PropertyContent)transaction.GetContent(true, this);
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{

		}
	}

	public abstract class Attribute : Property, INodeValueIndexer, IKindFeature
	{
		#region explicit implementation - INodeValueIndexer

		/// <summary>
		/// Maps each non-null value to the node holding it, for unique-in-kind checks.
		/// SetUniqueInKind fills it, and refreshIndex and deleteOrUnloadNode keep it current only
		/// in Full constraints mode.
		/// </summary>
		private TransactionalDictionary<object, Node> indexer;

		public abstract object GetValue(Node node, BaseTransaction transaction);
		#endregion

		#region constructors

		protected Attribute(Kind ownerKind, BaseTransaction transaction, string name)
			: base(ownerKind, transaction, name)
		{
			this.indexer = new TransactionalDictionary<object, Node>(ownerKind.DataSource);
		}
		#endregion

		#region get/set AllowNull

		public bool GetAllowNull(BaseTransaction transaction)
		{
			return getReadableContent(transaction).allowsNull;
		}

		public void SetAllowNull(bool value, BaseTransaction transaction)
		{
			if (value != GetAllowNull(transaction))
			{
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).allowsNull = value;
			}
		}

		#endregion

		#region get/set defaultValue

		public string GetDefaultValue(BaseTransaction transaction)
		{
			return getReadableContent(transaction).defaultValue;
		}

		public void SetDefaultValue(string value, BaseTransaction transaction)
		{
			if (value != GetDefaultValue(transaction))
			{
				getEditableContent(transaction, ChangesLevel.KindInvalidated).defaultValue = value;
			}
		}

		public object GetParsedDefaultValue(BaseTransaction transaction)
		{
			return getReadableContent(transaction).parsedDefaultValue;
		}

		public void SetParsedDefaultValue(object value, BaseTransaction transaction)
		{
			getEditableContent(transaction, ChangesLevel.MinorChanges).parsedDefaultValue = value;
		}

		#endregion

		/// <summary>
		/// An attribute is mandatory exactly when its default value is a null reference; the string
		/// "null" still counts as a default here.
		/// </summary>
		public override bool GetIsMandatory(BaseTransaction transaction)
		{
			return GetDefaultValue(transaction) == null;
		}

		#region get/set UniqueInKind

		public virtual bool GetUniqueInKind(BaseTransaction transaction)
		{
			return getReadableContent(transaction).uniqueInKind;
		}

		/// <summary>
		/// Enabling rebuilds the index from loaded nodes and throws on the first repeated non-null
		/// value. Nulls are not indexed, so any number of nodes may hold null. Example: n1=5, n2=7,
		/// n3=5 adds 5 and 7, then fails at n3, naming n3 and n1. Disabling clears the index.
		/// </summary>
		public void SetUniqueInKind(bool value, BaseTransaction transaction)
		{
			if (value != GetUniqueInKind(transaction))
			{
				// The setting is changed before the scan, so it is already set in this
				// transaction's content when a duplicate throws.
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).uniqueInKind = value;

				if (value)
				{
					foreach (Node node in ownerKind.GetAllLoadedNodes(transaction))
					{
						object nodeValue = GetValue(node, transaction);
						if (nodeValue != null)
						{
							if (indexer.ContainsKey(nodeValue, transaction))
							{
								throw new ApplicationErrorException("AttributeCantBeUniqueInKind", nodeValue, ToString(transaction), node, indexer[nodeValue, transaction]);
							}
							indexer.Add(nodeValue, node, transaction);
						}
					}
				}
				else
				{
					indexer.Clear(transaction);
				}
			}
		}
		#endregion

		#region get/set UniqueInParent

		public virtual bool GetUniqueInParent(BaseTransaction transaction)
		{
			return getReadableContent(transaction).uniqueInParent;
		}

		public void SetUniqueInParent(bool value, BaseTransaction transaction)
		{
			if (value != GetUniqueInParent(transaction))
			{
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).uniqueInParent = value;
			}
		}

		#endregion

		/// <summary>
		/// Should only called from checkUniqueInParentConstraint, but will stay private while not needed anywhere else.
		/// </summary>
		private List<IKindRelation> pathToFirstParentWithMultipleChildren(Node node, out Node parent, BaseTransaction transaction)
		{
			// Builds the chain of relations from the nearest parent that can hold several children
			// down to this node, and returns that parent through the out parameter. Recursive
			// cases prepend their ancestors' steps before appending their own relation, so the
			// list runs from the parent downward.
			List<IKindRelation> path = new List<IKindRelation>();

			Kind nodeKind = node.GetKind(transaction);

			if (nodeKind is TreeKind)
			{
				TreeNode treeNode = (TreeNode)node;

				// A tree node takes a single step: its parent relation, with the direct parent as
				// the root.
				path.Add(treeNode.GetTreeKind(transaction).GetParentRelation(transaction));
				parent = treeNode.GetParent(transaction);
			}

			else if (nodeKind is LinkKind)
			{
				LinkNode linkNode = (LinkNode)node;

				// Any key
				path.Add(linkNode.GetLinkKind(transaction).KeyKinds[0, transaction]);
				// Even with multiple parents, their parent for this (single) key is unique.
				parent = linkNode.GetParents(transaction)[0];
			}

			else if (nodeKind is OnlyKind)
			{
				OnlyNode onlyNode = (OnlyNode)node;

				// If the brother is no the only one there, its brother kinds before that parent are NOT included.
				path.AddRange(pathToFirstParentWithMultipleChildren(onlyNode.GetParent(transaction), out parent, transaction));
				// Appended after the recursive part, keeping the path ordered from ancestor to
				// this node.
				path.Add(onlyNode.GetOnlyKind(transaction).GetParentRelation(transaction));
			}

			else if (nodeKind is HeapKind)
			{
				HeapNode heapNode = (HeapNode)node;
				INodeValueIndexer indexerForUniqueInParent = heapNode.GetHeapKind(transaction).GetIndexerForUniqueInParent(transaction);

				// When the heap kind's unique-in-parent indexer is a State, that State alone links
				// the heap node to its parent. Otherwise the path continues through the
				// contributor node.
				if (indexerForUniqueInParent is State)
				{
					path.Add((State)indexerForUniqueInParent);
					parent = heapNode.GetNode((State)indexerForUniqueInParent, transaction);
				}
				else
				{
					Node contributor = heapNode.GetContributor(transaction);
					path.AddRange(pathToFirstParentWithMultipleChildren(contributor, out parent, transaction));
					path.Add(heapNode.GetHeapKind(transaction).GetContributorRelation(contributor.GetKind(transaction), transaction));
				}
			}

			else
			{
				throw new NotImplementedException("Unexpected Kind type '" + node.GetKind(transaction) + "'.");
			}

			return path;
		}

		/// <summary>
		/// Should only called from checkUniqueConstraints or isUniqueInParent, but will stay private while not needed anywhere else.
		/// </summary>
		private List<Node> getAllBrothersFromPath(List<IKindRelation> path, int index, Node parent, BaseTransaction transaction)
		{
			// index is this.kind's one.

			List<Node> results = new List<Node>();

			// Descends from parent along path, one relation per index, gathering the matching
			// children at each level. Only nodes reached at the last step are returned. Example:
			// path [OnlyParentRelation, TreeParentRelation] from P gives P's only child C, then
			// C's tree children of that ChildKind. An index past the end, or a relation of another
			// type, yields no nodes.
			if (index < path.Count)
			{
				List<Node> children = new List<Node>();

				if (path[index] is TreeParentRelation)
				{
					// TreeNodeKind
					children = parent.ChildrenFiltered(((TreeParentRelation)path[index]).ChildKind, transaction);
				}
				else if (path[index] is KeyKind)
				{
					// LinkKind
					children = parent.ChildrenFiltered((KeyKind)path[index], ((KeyKind)path[index]).LinkKind, transaction);
				}
				else if (path[index] is Contributor)
				{
					// HeapKind
					Node child = parent.ChildFiltered(((Contributor)path[index]).HeapKind, transaction);
					// Single-child relations may have no child yet; that branch then adds nothing.
					if (child != null)
					{
						children.Add(child);
					}
				}
				else if (path[index] is OnlyParentRelation)
				{
					// OnlyKind
					Node child = parent.ChildFiltered(((OnlyParentRelation)path[index]).ChildKind, transaction);
					if (child != null)
					{
						children.Add(child);
					}
				}

				if (index == path.Count - 1) // addition is ok because in .Net path can't be larger than 1 GO (4 octets/pointers = Int32).
				{
					results.AddRange(children);
				}
				else
				{
					foreach (Node child in children)
					{
						results.AddRange(getAllBrothersFromPath(path, index + 1, child, transaction));
					}
				}
			}

			return results;
		}

		/// <summary>
		/// Checks myValue against every sibling of this attribute's kind found under the same
		/// parent, and returns false at the first sibling whose non-null value equals myValue,
		/// setting conflictingNode. A node already in alreadyVisited passes at once, because an
		/// earlier scan already compared it.
		/// </summary>
		protected bool isUniqueInParent(Node node, object myValue, out Node conflictingNode, IndexedCollection<Node> alreadyVisited, BaseTransaction transaction)
		{
			conflictingNode = null;

			if (alreadyVisited != null && alreadyVisited.Contains(node))
			{
				return true;
			}

			Node parent;
			List<IKindRelation> path = pathToFirstParentWithMultipleChildren(node, out parent, transaction);

			List<Node> allBrothers = getAllBrothersFromPath(path, 0, parent, transaction);

			foreach (Node brother in allBrothers)
			{
				bool alreadyCompared = true;

				if (brother.Is(this.Kind, transaction))
				{
					object his = GetValue(brother, transaction);
					// Null-valued siblings and the node itself count as compared, since neither
					// can conflict.
					alreadyCompared = his == null || brother == node;

					if (his != null && brother != node && his.Equals(myValue))
					{
						conflictingNode = brother;
						return false;
					}
				}

				// Brothers of another kind, with a null value, or the node itself are recorded;
				// brothers with other values still need their own check against each other.
				if (alreadyVisited != null && alreadyCompared)
				{
					alreadyVisited.Add(brother);
				}
			}

			return true;
		}

		internal void refreshIndex(Node node, object newValue, BaseTransaction transaction)
		{
			// Must run before the node's stored value changes, because GetValue here supplies the
			// old value that is removed from the index.
			if (this.GetUniqueInKind(transaction) && this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full)
			{

				object oldValue = this.GetValue(node, transaction);
				if (oldValue != null)
				{
					this.indexer.Remove(oldValue, transaction);
				}

				if (newValue != null)
				{
					// A value already indexed for the same node, matched by Guid, is not a
					// conflict. The exception key depends on whether this attribute is a Field.
					if (indexer.ContainsKey(newValue, transaction) && indexer[newValue, transaction].Guid != node.Guid)
					{
						if (this is Field)
						{
							throw new ConstraintException("ConstraintsFieldUniqueInKindException", this.ownerKind.GetCode(transaction) + "." + GetCode(transaction), node, newValue, this.indexer[newValue, transaction]);
						}
						else
						{
							throw new ConstraintException("ConstraintsStateOneToOneException", this.ownerKind.GetCode(transaction) + "." + GetCode(transaction), node, newValue, this.indexer[newValue, transaction]);
						}
					}

					this.indexer.Add(newValue, node, transaction);
				}
			}
		}

		/// <summary>
		/// Si implémentée, va me permettre de récupérer la valeur du foo.GetMe et de l'enlever de mon index
		/// </summary>
		internal void deleteOrUnloadNode(Node node, BaseTransaction transaction)
		{
			// Frees the node's current value in the index, so another node may take it afterwards.
			if (this.GetUniqueInKind(transaction) && this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full)
			{
				if (this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full)
				{
					object oldValue = this.GetValue(node, transaction);
					if (oldValue != null)
					{
						this.indexer.Remove(oldValue, transaction);
					}
				}
			}
		}

		#region CheckConstraints

		private void checkValuesAreUniqueInParent(BaseTransaction transaction)
		{
			// Full mode checks every kind; SQL mode checks only OnlyKind and HeapKind attributes.
			if (this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.Full || (this.Kind.NodeSet.ConstraintsMode == ConstraintsMode.SQL && (this.Kind is OnlyKind || this.Kind is HeapKind)))
			{
				this.checkUniqueConstraints(transaction);
			}
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
			// The cast throws InvalidCastException for any BaseTransaction that is not a
			// Transaction.
			Transaction ownerTransaction = (Transaction)transaction;

			//  Attributes of deleted nodes loaded in the transaction are still evaluated. they should not.
			if (this.GetIsDeleted(ownerTransaction))
			{
				return;
			}

			base.CheckConstraintsAfterTransaction(transaction);

			// Compares with the literal string "null", not a null reference. RankField attributes
			// are exempt.
			if (!this.GetAllowNull(ownerTransaction) && this.GetDefaultValue(ownerTransaction) == "null")
			{
				// this is used to raise an exception if someone tries to create a node of a kind that has a rankField with allowNull and (by default) no defaultValueIn Spec
				if (!(this is RankField))
				{
					throw new ConstraintException("DefaultValueCantBeNull", this.ToString(transaction));
				}
			}



			if (this.GetUniqueInParent(ownerTransaction))
			{
				this.checkValuesAreUniqueInParent(ownerTransaction);
			}
		}

		protected void checkUniqueConstraints(Node node, object newValue, BaseTransaction transaction)
		{
			// A null value never conflicts, so unique-in-parent is not checked for it.
			if (newValue == null)
			{
				return;
			}

			if (this.GetUniqueInParent(transaction))
			{
				Node conflictingNode;

				if (!this.isUniqueInParent(node, newValue, out conflictingNode, null, transaction))
				{
					Node whoShouldBeNotifiedOfTheException;

					// The node passed last to the exception is the one under change when the
					// conflicting node was itself edited in this transaction, and otherwise the
					// conflicting node.
					if (transaction.HasEdited(conflictingNode.transactionalNode))
					{
						whoShouldBeNotifiedOfTheException = node;
					}
					else
					{
						whoShouldBeNotifiedOfTheException = conflictingNode;
					}

					throw new NotUniqueConstraintException(conflictingNode, "ValueNotUniqueInParent", newValue, ToString(transaction), whoShouldBeNotifiedOfTheException);
				}
			}
		}

		/// <summary>
		/// This is used only to evaluate unicity in parent of all nodes of a kind loaded in a transaction.
		/// </summary>
		protected void checkUniqueConstraints(BaseTransaction transaction)
		{
			// One alreadyVisited set is shared across all loaded nodes, so nodes cleared by an
			// earlier sibling scan are not scanned again.
			IndexedCollection<Node> alreadyVisited;

			if (this.GetUniqueInParent(transaction))
			{
				alreadyVisited = new IndexedCollection<Node>();

				foreach (Node node in this.Kind.GetAllLoadedNodes(transaction))
				{
					if (!alreadyVisited.Contains(node))
					{
						object nodeValue = this.GetValue(node, transaction);

						if (nodeValue != null)
						{
							Node conflictingNode;

							if (!this.isUniqueInParent(node, nodeValue, out conflictingNode, alreadyVisited, transaction))
							{
								Node whoShouldBeNotifiedOfTheException;

								if (transaction.HasEdited(conflictingNode.transactionalNode))
								{
									whoShouldBeNotifiedOfTheException = node;
								}
								else
								{
									whoShouldBeNotifiedOfTheException = conflictingNode;
								}

								throw new NotUniqueConstraintException(conflictingNode, "ValueNotUniqueInParent", nodeValue, ToString(transaction), whoShouldBeNotifiedOfTheException);
							}
						}
					}
				}
			}
		}

		public override void CheckConstraintsAfterTransaction(Node node, BaseTransaction transaction)
		{
			// A NodeGuid whose IsNull is true is treated like a null value when nulls are not
			// allowed.
			object myValue = this.GetValue(node, transaction);
			if (!this.GetAllowNull(transaction))
			{
				if ((myValue == null) || ((myValue is NodeGuid) && ((NodeGuid)myValue).IsNull))
				{
					throw new ConstraintException("NullValueNotAllowed", this.ToString(transaction), node);
				}
			}
		}

		#endregion
	}
}
