using System;

namespace Norrizo.Ralvivia.Multithreading
{
	/// <summary>
	/// An immuable boolean that can be read concurrently from any thread outside of a transaction and from within any transaction.
	/// </summary>
	public class TransactionalBool : TransactionalResource
	{
		#region Fields
		private CloneableBool value;
		#endregion
		#region Main methods
		/// <summary>
		/// Gets the value corresponding to latest committed value of the resource.
		/// <para>
		/// To be used only in exceptional cases where the access doesn't need to be done from within a transaction.
		/// </para>
		/// </summary>
		public bool GetCommitedValue()
		{
			// Reads the committed value directly, without registering in any transaction.
			return ((CloneableBool)committedContent).Value;
		}

		public bool GetValue(BaseTransaction transaction)
		{
			// A null transaction is tolerated for reads: it logs a warning and falls back to the
			// committed value.
			if(transaction == null)
			{
				Tools.Common.Log.Warning("A TransactionalBool was read from a null transaction in "+System.Threading.Thread.CurrentThread.Name);
				return ((CloneableBool)committedContent).Value;
			}

			// Reads the transaction's own copy, so changes from this transaction are seen before
			// commit.
			return ((CloneableBool)transaction.GetContent(false, this)).Value;
		}
		public void SetValue(bool value, BaseTransaction transaction)
		{
			// Writes always need a transaction; the change becomes visible to others only when it
			// commits.
			if(transaction == null)
				throw new ArgumentNullException("transaction");

			transaction.SetContent(this, new CloneableBool(value));
		}
		#endregion
		#region Constructors
		public TransactionalBool(DataSource dataSource) : base(dataSource)
		{
		}
		/// <summary>
		/// Sets the initial committed value directly, without any transaction.
		/// </summary>
		public TransactionalBool(bool value, DataSource dataSource) : this(dataSource)
		{
			committedContent = new CloneableBool(value);
		}
		#endregion
		#region Inherited
		/// <summary>
		/// A bool carries no constraints, so there is nothing to check.
		/// </summary>
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
		}
		protected override ICloneable committedContent
		{
			get
			{
				return value;
			}
			set
			{
				// Throws InvalidCastException if given anything other than a CloneableBool.
				this.value = (CloneableBool)value;
			}
		}
		#endregion
	}
}
