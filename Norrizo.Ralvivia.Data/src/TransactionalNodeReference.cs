/*
 * Holds a Node reference that each transaction sees in its own version. Reads ask the transaction
 * for its CloneableNodeReference, writes stage a new one, and committedContent exposes the
 * committed copy to the base resource.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
    public class TransactionalNodeReference : TransactionalResource
    {
        private CloneableNodeReference value;

        #region getters and setters (using the staged memory content)

        public Node GetValue(BaseTransaction transaction)
        {
            if (transaction == null)
            {
                Log.Warning("A TransactionalNodeReference was read from a null transaction in " + System.Threading.Thread.CurrentThread.Name);
                // Without a transaction, the committed reference is returned and a warning is
                // logged.
                return ((CloneableNodeReference)committedContent).Value;
            }
            return ((CloneableNodeReference)transaction.GetContent(false, this)).Value;
        }

        public void SetValue(Node value, BaseTransaction transaction)
        {
            // Writes always need a transaction, because the new reference is staged in it.
            if (transaction == null) throw new ArgumentNullException("transaction"); // read only, should not happen
            // for convenient use, did not throw a ConstraintException
            transaction.SetContent(this, new CloneableNodeReference(value));
        }
        #endregion
        #region constructor

        public TransactionalNodeReference(Norrizo.Ralvivia.Multithreading.DataSource dataSource)
            : base(dataSource)
        {
        }
        #endregion
        #region constraints check

        /// <summary>
        /// A bare reference has no constraints to check at commit.
        /// </summary>
        public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
        }
        #endregion

        protected override System.ICloneable committedContent { 
            // The getter boxes the struct; the setter unboxes it, so any other ICloneable throws
            // InvalidCastException.
            get { return (System.ICloneable)value; }
            set { this.value = (CloneableNodeReference)value; } 
        }
    }
}
