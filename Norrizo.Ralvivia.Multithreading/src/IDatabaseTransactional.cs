/*
 * Declares operations to begin, commit and roll back a BaseTransaction, and a two-state
 * Enabled/Disabled check setting.
 */
namespace Norrizo.Ralvivia.Multithreading
{
	public interface IDatabaseTransactional
	{
		void BeginTransaction(BaseTransaction transaction);
		void RollBackTransaction(BaseTransaction transaction);
		void CommitTransaction(BaseTransaction transaction);
		void IsConstraintChecked();
	}
	public enum SQLCheckBehaviour
	{
		Enabled, Disabled
	}
}
