/*
 * Holds the parent Kind used for child constraints. Clone is a shallow memberwise copy, so a clone
 * shares the same parent Kind reference.
 */
using System;
using Norrizo.Ralvivia.Data.ListsKind;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
    class ChildConstraintsContent : ICloneable
    {
        internal Kind parent;

        #region Membres de ICloneable

        public object Clone()
        {
            ChildConstraintsContent pContent = (ChildConstraintsContent)
                              this.MemberwiseClone();
            return pContent;
        }

        #endregion

    }
}
