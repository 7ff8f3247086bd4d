/*
 * Supplies a default rank key as a static expression: evaluating it counts the current children of
 * one tree kind under a fixed parent node. The dispose members follow the standard pattern but
 * only set a flag.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    class RankKeyDefaultValue : IStaticExpression, IDisposable
    {
        #region private fields
        readonly Node parentNode;
        readonly TreeKind childKind;
        #endregion

        #region constructor
        public RankKeyDefaultValue(Node parentNode, TreeKind childKind)
        {
            this.parentNode = parentNode;
            this.childKind = childKind;
        }
        #endregion

        #region IStaticExpression Membres
        public object UntypedEvaluate(BaseTransaction readingTransaction)
        {
            // The count is returned boxed as an int; a parent with three children of childKind
            // yields 3.
            return parentNode.Children(childKind).Count;
        }

        #endregion




        #region destructor
        ~RankKeyDefaultValue()
        {
            Dispose(false);
        }
        #endregion
		#region IDisposable Members

		/// <summary>
		/// Public implementation of Dispose pattern callable by consumers.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// After an explicit dispose the finalizer is suppressed, so it will not call
			// Dispose(false) later.
			GC.SuppressFinalize(this);
		}
		#endregion

		#region private Methods

		/// <summary>
		/// Protected implementation of Dispose pattern.
		/// </summary>
		/// <param name="disposing"></param>
		void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				if (disposing)
				{
					isDisposed = true;
				}
			}
		}
		bool isDisposed = false;
		#endregion
	}
}
