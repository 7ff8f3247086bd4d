/*
 * Stores binary values as byte arrays with an optional maximum size in bytes, where null means no
 * limit. The size is checked when a node value is set, and checked again for every node of the
 * kind after a transaction, so lowering the limit is enforced on existing values too. A value over
 * the limit raises a ConstraintException that reports both sizes in a readable unit and suggests a
 * reduction ratio.
 */
using System;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.Data
{
	public abstract class BinaryField : Field
    {
        #region Properties and methods

        public int? GetMaxSize(BaseTransaction transaction)
        {
			return getReadableContent(transaction).maxSize;
		}

        public void SetMaxSize(int? max, BaseTransaction transaction)
        {
            // The limit is only written when it changes, because each write invalidates the kind
            // and all of its nodes.
            if (max != GetMaxSize(transaction))
            {
			    getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).maxSize = max;
            }
		}

		#endregion Properties and methods

		#region Constructors

	    protected BinaryField(Kind ownerKind, BaseTransaction transaction, string name, int? maxSize) : base(ownerKind, transaction, name, typeof(byte[]))
        {
			getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).maxSize = maxSize;
        }

		#endregion Constructors

        protected internal override void checkConstraintsOnSet(Node node, object newValue, BaseTransaction transaction)
        {
			base.checkConstraintsOnSet(node, newValue, transaction);

            // Null values are never size-checked.
            if (newValue == null)
                return;

			checkMaxSize(node, newValue, transaction);
		}

		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
        {
			base.CheckConstraintsAfterTransaction(transaction);
			if (!GetIsDeleted(transaction))
			{
				// Every node is re-checked because SetMaxSize may have lowered the limit below
				// values that are already stored.
				foreach (Node node in Kind.GetAllNodes(transaction))
				{
					object val = node.GetValue(this, transaction);
					if (val != null)
					{
						checkMaxSize(node, val, transaction);
					}
				}
			}
		}
		
		private void checkMaxSize(Node node, object newValue, BaseTransaction transaction)
        {
			int? maxSize = GetMaxSize(transaction);
			
			// A limit of 0 is rejected with an ArithmeticException, whatever the size of the
			// value.
			if (maxSize == 0)
			{
				throw new ArithmeticException("Max size cannot have a value of '0'");
			}
			
			int size = ((byte[])newValue).Length;
			if (maxSize != null && size > maxSize)
			{
				string supposedstr, maxstr;
				// The unit follows the limit, and both numbers are truncated by integer division.
				// For example, a limit of 2097152 and a size of 3500000 give "2 MB" and "3 MB".
				if (maxSize > 1048576)
				{
					int t = maxSize.Value / 1048576;
					maxstr = t + " MB";
					
					t = size / 1048576;
					supposedstr = t + " MB";
				}
				else if (maxSize > 1024)
				{
					int t = maxSize.Value / 1024;
					maxstr = t + " KB";
					
					t = size / 1024;
					supposedstr = t + " KB";
				}
				else
				{
					maxstr = maxSize + " bytes";
					supposedstr = size + " bytes";
				}
				
				ConstraintException ce = new ConstraintException("ConstraintFileSizeTooLarge", GetCode(transaction), node.ToString(transaction), supposedstr, maxstr);

				// The ratio is size over limit, for example 3500000 / 2097152 ≈ 1.67.
				float ratio = (float)size / maxSize.Value;
				ce.AddSuggestion("SuggestionReduceSize", ratio.ToString());
				
				throw ce;
			}
		}
	}
}
