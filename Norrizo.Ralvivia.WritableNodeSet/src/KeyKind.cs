using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// KeyKind
	/// This abstract class represents the different KeyKinds of a TreeKind. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.KeyKind object.
	/// </summary>
	public abstract class KeyKind
	{
		/// <summary>
		/// The wrapped stored key kind; equality, hashing and conversion back to the stored object
		/// all go through this reference, so it is never null once construction succeeds.
		/// </summary>
		public readonly Norrizo.Ralvivia.Data.KeyKind KeyKind_;

		/// <summary>
		/// The writable nodeset
		/// </summary>
		protected readonly WritableNodeSet writableNodeSet;

		/// <summary>
		/// KeyKind
		/// This is the constructor of the class.
		/// </summary>
		internal KeyKind(Norrizo.Ralvivia.Data.KeyKind keyKind_, WritableNodeSet writableNodeSet)
		{
			KeyKind_ = keyKind_;
			this.writableNodeSet = writableNodeSet;

			// The fields are assigned before the checks, but a null argument still throws, so no
			// instance ever escapes with a null KeyKind_ or writableNodeSet.
			if (KeyKind_ == null)
			{
				throw new ArgumentNullException("Null KeyKind_");
			}

			if (this.writableNodeSet == null)
			{
				throw new ArgumentNullException("Null writableNodeSet");
			}
		}

		/// <summary>
		/// Creates the new key kind.
		/// </summary>
		/// <param name="keyKind_">The key kind_.</param>
		/// <param name="writableNodeSet">The writable node set.</param>
		/// <param name="transaction">The transaction.</param>
		/// <returns>KeyKind.</returns>
		internal static KeyKind NewKeyKind(Norrizo.Ralvivia.Data.KeyKind keyKind_, WritableNodeSet writableNodeSet,
			BaseTransaction transaction)
		{
			// Picks the wrapper subclass from the stored parenthood kind. A new parenthood kind
			// type needs a branch here, otherwise the exception below is thrown.
			var parenthoodKind = keyKind_.ParenthoodKind;
			if (parenthoodKind is Norrizo.Ralvivia.Data.TreeKind)
			{
				return new TreeKeyKind(keyKind_, writableNodeSet);
			}
			if (parenthoodKind is Norrizo.Ralvivia.Data.OnlyKind)
			{
				return new OnlyKeyKind(keyKind_, writableNodeSet);
			}
			if (parenthoodKind is Norrizo.Ralvivia.Data.LinkKind)
			{
				return new LinkKeyKind(keyKind_, writableNodeSet);
			}
			if (parenthoodKind is Norrizo.Ralvivia.Data.HeapKind)
			{
				return new HeapKeyKind(keyKind_, writableNodeSet);
			}
			// The version lookup uses the caller's transaction, so that transaction must still be
			// open when an unlisted kind reaches this point.
			throw new Exception("The provided KeyKind (" + keyKind_.GetVersion(transaction) + parenthoodKind +
				") belongs to a type that is not listed in the New(...) method of the base KeyKind class.");
		}

		/// <summary>
		/// Gets the link kind.
		/// </summary>
		/// <returns>LinkKind.</returns>
		public LinkKind LinkKind { get {	return new LinkKind(KeyKind_.LinkKind, writableNodeSet); } }
	
		/// <summary>
		/// Gets the parenthood kind.
		/// </summary>
		/// <returns>Kind.</returns>
		public Kind ParenthoodKind { get {	return Kind.NewKind(KeyKind_.ParenthoodKind, writableNodeSet); } }

		/// <summary>
		/// Gets the rank.
		/// </summary>
		/// <returns>int.</returns>
		public int Rank
		{
			get
			{
				// Each read opens and disposes its own read transaction on the node set, so two
				// reads of Rank, Version or ReverseVersion may see different states of the store.
				using (var readableUsableTransaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
				{
					return KeyKind_.GetRank(readableUsableTransaction);
				}
			}
		}

		/// <summary>
		/// Gets the version.
		/// </summary>
		/// <returns>string.</returns>
		public string Version
		{
			get
			{
				using (var ReadableUsableTransaction_ = new ReadableUsableTransaction(writableNodeSet.NodeSet))
				{
					return KeyKind_.GetVersion(ReadableUsableTransaction_);
				}
			}
		}

		/// <summary>
		/// Reverses the version.
		/// </summary>
		/// <returns>string.</returns>
		public string ReverseVersion
		{
			get
			{
				using (var readableUsableTransaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
				{
					return KeyKind_.GetReverseVersion(readableUsableTransaction);
				}
			}
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="KeyKind"/> to <see cref="Norrizo.Ralvivia.Data.KeyKind"/>.
		/// </summary>
		/// <param name="keyKind">The key kind.</param>
		/// <returns>The result of the conversion.</returns>
		public static implicit operator Norrizo.Ralvivia.Data.KeyKind(KeyKind keyKind)
		{
			// A null wrapper converts to a null stored key kind instead of throwing.
			if (keyKind == null)
			{
				return null;
			}

			return keyKind.KeyKind_;
		}

		/// <summary>
		/// Returns a <see cref="string" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			// Concatenating with an empty string keeps this from failing on a null KeyKind_ and
			// needs no transaction.
			return "" + KeyKind_;
		}

		/// <summary>
		/// To the string.
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		/// <returns>System.String.</returns>
		public string ToString(BaseTransaction transaction)
		{
			return KeyKind_.ToString(transaction);
		}

		/// <summary>
		/// Implements the ==.
		/// </summary>
		/// <param name="keyKind1">The key kind1.</param>
		/// <param name="keyKind2">The key kind2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(KeyKind keyKind1, KeyKind keyKind2)
		{
			// Goes through object.Equals, which handles nulls before calling the overridden
			// Equals, so comparing with null does not throw.
			return Equals(keyKind1, keyKind2);
		}

		/// <summary>
		/// Implements the !=.
		/// </summary>
		/// <param name="keyKind1">The key kind1.</param>
		/// <param name="keyKind2">The key kind2.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator !=(KeyKind keyKind1, KeyKind keyKind2)
		{
			return !Equals(keyKind1, keyKind2);
		}

		/// <summary>
		/// Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="obj">The object to compare with this instance.</param>
		/// <returns><c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj)
		{
			// Two wrappers are equal when their stored key kinds are equal, even if they are
			// different instances or belong to different node sets.
			var keyKind = obj as KeyKind;
			if (keyKind != null)
			{
				return KeyKind_.Equals(keyKind.KeyKind_);
			}

			// A non-KeyKind argument falls back to reference equality, which is false for any
			// other object.
			return base.Equals(obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
		public override int GetHashCode()
		{
			// Hashes the stored key kind so that the hash agrees with Equals.
			return KeyKind_.GetHashCode();
		}
	}
}
