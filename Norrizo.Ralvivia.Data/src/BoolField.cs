/*
 * Declares a field of a kind whose values are bool, tied to a transaction.
 */
namespace Norrizo.Ralvivia.Data
{
	using Norrizo.Ralvivia.Multithreading;
	
	public class BoolField : Field
	{
		public BoolField(Kind ownerKind, BaseTransaction transaction, string name) : base(ownerKind, transaction, name, typeof(bool)) {}
	}
}
