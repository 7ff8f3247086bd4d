/*
 * Defines a void callback signature taking a single BaseTransaction argument.
 */
namespace Norrizo.Ralvivia.Multithreading
{
	public delegate void TransactionalDelegate(BaseTransaction transaction);
}
