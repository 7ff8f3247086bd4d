using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <summary>
	/// AutoIncrementKey
	/// This class represents an Auto-Increment key. It is part of a TreeKind. It is the database object corresponding to the C# Norrizo.Ralvivia.Data.AutoIncrementKey object.
	/// </summary>
	public class AutoIncrementKey : Key
	{
		/// <summary>
		/// Typed copy of the same object that the base class holds in Key_.
		/// </summary>
		internal readonly Norrizo.Ralvivia.Data.AutoIncrementKey AutoIncrementKey_;

		/// <summary>
		/// AutoIncrementKey
		/// This is the (internal) constructor of the class.
		/// </summary>
		internal AutoIncrementKey(Norrizo.Ralvivia.Data.AutoIncrementKey autoIncrementKey, TreeKind treeKind, WritableNodeSet writableNodeSet) : base(autoIncrementKey, treeKind, writableNodeSet)
		{
			// Set after the base constructor has stored the same object as Key_.
			AutoIncrementKey_ = autoIncrementKey;
		}
	}
}
