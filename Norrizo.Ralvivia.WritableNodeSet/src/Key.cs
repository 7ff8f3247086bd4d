using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// Key
	/// This class represents the different keys of a TreeKind. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.Key object.
	/// </summary>
	public abstract class Key
	{
		public readonly Norrizo.Ralvivia.Data.Key Key_;

		/// <summary>
		/// The tree kind
		/// </summary>
		public readonly TreeKind TreeKind_;

		/// <summary>
		/// The writable nodeset
		/// </summary>
		readonly WritableNodeSet writableNodeSet;

		/// <summary>
		/// Key
		/// This is the (protected) constructor of the class.
		/// </summary>
		protected Key(Norrizo.Ralvivia.Data.Key key_, TreeKind treeKind_, WritableNodeSet writableNodeSet)
		{
			// No null checks are made here, unlike KeyKind, so a null key_ surfaces only when Code
			// or DataType is used.
			Key_ = key_;
			TreeKind_ = treeKind_;
			this.writableNodeSet = writableNodeSet;
		}

		/// <summary>
		/// Creates the new key.
		/// </summary>
		/// <param name="key_">The key_.</param>
		/// <param name="treeKind">The tree kind.</param>
		/// <param name="writableNodeSet">The writable node set.</param>
		/// <returns>Key.</returns>
		internal static Key newKey(Norrizo.Ralvivia.Data.Key key_, TreeKind treeKind, WritableNodeSet writableNodeSet)
		{
			// Picks the wrapper from the runtime type of the stored key. An unlisted key type
			// throws; the message lists only four kinds although decimal and date-time keys are
			// handled too.
			if (key_ is Norrizo.Ralvivia.Data.StringKey)
			{
				return new StringKey((Norrizo.Ralvivia.Data.StringKey)key_, treeKind, writableNodeSet);
			}
			if (key_ is Norrizo.Ralvivia.Data.IntKey)
			{
				return new IntKey((Norrizo.Ralvivia.Data.IntKey)key_, treeKind, writableNodeSet);
			}
			if (key_ is Norrizo.Ralvivia.Data.RankKey)
			{
				return new RankKey((Norrizo.Ralvivia.Data.RankKey)key_, treeKind, writableNodeSet);
			}
			if (key_ is Norrizo.Ralvivia.Data.AutoIncrementKey)
			{
				return new AutoIncrementKey((Norrizo.Ralvivia.Data.AutoIncrementKey)key_, treeKind, writableNodeSet);
			}
		    if (key_ is Norrizo.Ralvivia.Data.DecimalKey)
		    {
                return new DecimalKey((Norrizo.Ralvivia.Data.DecimalKey)key_, treeKind, writableNodeSet);
		    }
		    if (key_ is Norrizo.Ralvivia.Data.DateTimeKey)
            {
                return new DateTimeKey((Norrizo.Ralvivia.Data.DateTimeKey)key_, treeKind, writableNodeSet);
            }
			throw new Exception("The provided Key has not been identified as a String, Int, Rank or AutoIncrement Key.");
		}

		/// <summary>
		/// Gets the code.
		/// </summary>
		/// <returns>string.</returns>
		public string Code { get { using (var readableUsableTransaction=new ReadableUsableTransaction(writableNodeSet.NodeSet))
			{
				// Opens and disposes its own read transaction for each read of Code.
				return Key_.GetCode(readableUsableTransaction);
			} } }

		/// <summary>
		/// Datas the type.
		/// </summary>
		/// <param name="transaction">The transaction.</param>
		/// <returns>System.Type.</returns>
		public Type DataType(BaseTransaction transaction)
		{
			// Runs inside the caller's transaction, so the caller keeps it open and disposes it.
			return Key_.GetDataType(transaction);
		}
	}
}
