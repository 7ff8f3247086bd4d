using System;
using Norrizo.Tools.Common;
using System.Data.SqlClient;

namespace Norrizo.Ralvivia.SqlPersistence
{
    /// <summary>
    /// Represent The root interface to the access of the Shorthand rule set database.
    /// </summary>
    public partial class GenericDataAccess
    {
        /// <summary>
        /// Does nothing by default; subclasses override it to roll back their own connection state.
        /// </summary>
        public virtual void RollBackTransaction()
        {

        }

        public virtual void CommitTransaction()
        {

        }
    }

    /// <summary>
    /// Pairs a Data.State with a raw Guid.
    /// </summary>
    public struct StateGuid
    {
        public Norrizo.Ralvivia.Data.State State;
        public Guid Guid;

        public StateGuid(Norrizo.Ralvivia.Data.State State, Guid Guid)
        {
            this.State = State;
            this.Guid = Guid;
        }
    }
}
